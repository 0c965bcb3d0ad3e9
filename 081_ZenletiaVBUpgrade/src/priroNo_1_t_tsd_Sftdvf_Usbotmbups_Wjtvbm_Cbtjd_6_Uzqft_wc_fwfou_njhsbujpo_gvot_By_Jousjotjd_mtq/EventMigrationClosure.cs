/*
 * Rewrites parsed s-expression forms through four rule closures, and apply picks one by closureid.
 * Rule 3 builds a segment from an event parameter and an argument list. Rule 2 rebuilds a Seq of
 * one VbSubDecl with new parameter types and a new HandlesKeyword value, rule 1 tests the event
 * part of a VbSubDecl's HandlesKeyword string against a default, and rule 0 swaps the type inside
 * a VbArg. Each rule binds its arguments into a frame, then runs chained matchers that return a
 * frame on success or the shared empty stream on mismatch. Splits of a string at SeparatorChar
 * arrive lazily through numbered continuations that call runs.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
{
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    /// <summary>
    /// Closure atom whose behaviour is fixed by closureid. Every rule body runs in the environment
    /// the closure was built over, which the base class keeps as env, and getcopy clones the
    /// closure with the same id over another environment.
    /// </summary>
    [System.Serializable]
    public class EventMigrationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Entry binder for closureid 3. It succeeds only for exactly two arguments, binding the
        /// first to EventParamName and the second to Args in a fresh frame. Any other count returns
        /// the empty stream, so apply falls into its fallback.
        /// </summary>
        public Flowable BindTwoOperands ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Length() is checked before any car is read, so the two cdr steps never walk past the
            // end of the argument list.
            if ( exp.Length() == 2) { aframe = aframe.addBinding(new Binding(SymbolRegistry.EventParamName, (Flowable) exp.car)); exp = exp.cdr; aframe = aframe.addBinding(new Binding(SymbolRegistry.Args, (Flowable) exp.car)); exp = exp.cdr; return aframe; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Only forwards to ExpandBody. apply calls it with the closure environment extended by the
        /// BindTwoOperands frame, so EventParamName and Args can be looked up there.
        /// </summary>
        public Flowable Expand ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ExpandBody ( env , globals) ;
        }
        /// <summary>
        /// Rule body for closureid 3. If Args holds a segment of exactly one three-operand VbArg
        /// form, it returns segment(def(button, newArgs, call(callTarget, paramName, argsId))),
        /// built from runtime functions looked up by name. Otherwise it returns segment called with
        /// no operands.
        /// </summary>
        public Flowable ExpandBody ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes the first element of the Args value; MatchSegment requires it to be a
            // SegmentAtom.
            Sexp exp1 = env.lookupVariable(SymbolRegistry.Args).getHead();
            Flowable aframe1 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // aframe starts empty, so the match frame holds only F1, Type1 and Button. Success is
            // tested by reference against the shared empty-stream value.
            if ( (object) (aframe1 = MatchSegment ( exp1 , aframe , env , globals)) != (object) KStream.theEmptyStream) {
                // Adjoining the match frame makes Button visible to the lookups below, while
                // EventParamName from the entry frame is still found in the outer environment.
                env = env.adjoin((Frame)(object) aframe1.getHead());
                Flowable segment = env.lookupVariable(SymbolRegistry.Segment);
                Flowable def = env.lookupVariable(SymbolRegistry.Def);
                Flowable button = env.lookupVariable(SymbolRegistry.Button);
                Flowable constructor = env.lookupVariable(SymbolRegistry.Constructor);
                // The one-element list holding ArgsTypeSymbol is created on first use and stored
                // in SymbolAtomTable, so later expansions reuse that same Compound instead of
                // building a new one.
                Compound argsTypeList = SymbolAtomTable.ArgsTypeSymbolList ?? (SymbolAtomTable.ArgsTypeSymbolList = new Compound((Sexp) SymbolAtomTable.ArgsTypeSymbol, (Compound) Compound.nil));
                // Calls the function bound to Constructor with ArgsTypeSymbol as its only operand.
                // In this class's own apply, the second argument is read only when the arguments
                // fail to bind.
                Flowable newArgs = constructor.apply(argsTypeList, (Flowable) null, globals);
                Flowable call = env.lookupVariable(SymbolRegistry.CallKeyword);
                Flowable idKeyword = env.lookupVariable(SymbolRegistry.IdKeyword);
                // Same lazy caching as for the ArgsTypeSymbol list, here for the single-element
                // list holding CallTargetSymbol.
                Compound callTargetList = SymbolAtomTable.CallTargetSymbolList ?? (SymbolAtomTable.CallTargetSymbolList = new Compound((Sexp) SymbolAtomTable.CallTargetSymbol, (Compound) Compound.nil));
                // callTarget is the IdKeyword function applied to CallTargetSymbol alone.
                Flowable callTarget = idKeyword.apply(callTargetList, (Flowable) null, globals);
                // The bound event parameter value, consed onto nil, becomes the single operand of
                // the IdKeyword function.
                Flowable paramName = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventParamName).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
                Flowable argsId = env.lookupVariable(SymbolRegistry.IdKeyword);
                // Reads the same cached ArgsTypeSymbol list as argsTypeList above, so argsId ends
                // up as IdKeyword applied to ArgsTypeSymbol.
                Compound argsIdList = SymbolAtomTable.ArgsTypeSymbolList ?? (SymbolAtomTable.ArgsTypeSymbolList = new Compound((Sexp) SymbolAtomTable.ArgsTypeSymbol, (Compound) Compound.nil));
                // Built inside out. argsId(ArgsTypeSymbol) follows paramName, which follows
                // callTarget, as the operands of call. That call result follows button and newArgs
                // as the operands of def, and def's result is the single operand of segment. Each
                // crossCons onto nil closes one operand list.
                return segment.apply(def.apply(button.crossCons(newArgs.crossCons(call.apply(callTarget.crossCons(paramName.crossCons(argsId.apply(argsIdList, (Flowable) null, globals).crossCons((Flowable) Compound.nil))), (Flowable) null, globals).crossCons((Flowable) Compound.nil))), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
            }
            else { aframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; env = env.adjoin((Frame)(object) aframe1.getHead()); return env.lookupVariable(SymbolRegistry.Segment).apply((Compound) Compound.nil, (Flowable) null, globals); }
        }
        /// <summary>
        /// First matcher for closureid 3. The value must be a SegmentAtom, whose element list goes
        /// on to MatchSingleElement; any other atom or form fails.
        /// </summary>
        public Flowable MatchSegment ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( exp is SegmentAtom) { return MatchSingleElement ( ((SegmentAtom) exp).segmentValue() , cframe , env , globals) ; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Accepts only a list of exactly one element, meaning non-nil with a nil tail. An empty or
        /// longer segment fails with the empty stream.
        /// </summary>
        public Flowable MatchSingleElement ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( (object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil) { return MatchHeadForm ( exp.car , cframe , env , globals) ; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// wfeFunctorCheckExpression gives null unless exp is a form headed by VbArg. On a hit, the
        /// operands after the head go to BindThreeOperands.
        /// </summary>
        public Flowable MatchHeadForm ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( (object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.VbArg)) != null) { return BindThreeOperands ( ((Compound) exp).cdr , cframe , env , globals) ; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Binds the three VbArg operands in order to F1, Type1 and Button onto the frame passed
        /// in. A VbArg with any other operand count fails, and ExpandBody then returns the empty
        /// segment call.
        /// </summary>
        public Flowable BindThreeOperands ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( exp.Length() == 3) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.F1, (Flowable) exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Type1, (Flowable) exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Button, (Flowable) exp.car)); exp = exp.cdr;
                return cframe;
            } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Entry binder for closureid 2. It needs exactly four arguments, bound in order to Result,
        /// NewParam1Type, NewParam2Type and NewHandles; other counts return the empty stream.
        /// </summary>
        public Flowable BindFourOperands ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ( exp.Length() == 4) {
                aframe = aframe.addBinding(new Binding(SymbolRegistry.Result, (Flowable) exp.car)); exp = exp.cdr;
                aframe = aframe.addBinding(new Binding(SymbolRegistry.NewParam1Type, (Flowable) exp.car)); exp = exp.cdr;
                aframe = aframe.addBinding(new Binding(SymbolRegistry.NewParam2Type, (Flowable) exp.car)); exp = exp.cdr;
                aframe = aframe.addBinding(new Binding(SymbolRegistry.NewHandles, (Flowable) exp.car)); exp = exp.cdr;
                return aframe;
            } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Only forwards to ReduceFourFormBody with the environment that holds the four entry
        /// bindings.
        /// </summary>
        public Flowable ReduceFourForm ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ReduceFourFormBody ( env , globals) ;
        }
        /// <summary>
        /// Rule body for closureid 2. When Result is a Seq holding one seven-operand VbSubDecl, it
        /// rebuilds the same Seq/VbSubDecl shape with Args replaced by ReduceConditionalForm and
        /// HandlesName replaced by ResolveAlternative. The other five operands are kept in place,
        /// and any other Result is returned unchanged.
        /// </summary>
        public Flowable ReduceFourFormBody ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Sexp exp1 = env.lookupVariable(SymbolRegistry.Result).getHead();
            Flowable aframe1 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The match walks Seq, then exactly one element, then VbSubDecl with seven operands; a
            // miss at any step gives the empty stream.
            if ( (object) (aframe1 = MatchDispatchHead ( exp1 , aframe , env , globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) aframe1.getHead());
                // Both helpers get the environment that already holds the seven bound operands.
                // They therefore read this declaration's Args and HandlesName, alongside
                // NewParam1Type, NewParam2Type and NewHandles from the entry frame.
                return env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(ReduceConditionalForm ( env , globals).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(ResolveAlternative ( env , globals).crossCons((Flowable) Compound.nil))))))), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
            }
            else { aframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; env = env.adjoin((Frame)(object) aframe1.getHead()); return env.lookupVariable(SymbolRegistry.Result); }
        }
        /// <summary>
        /// Picks the new HandlesName value from the pair Epair(HandlesName, NewHandles). If
        /// NewHandles is nil, the old value is kept. If HandlesName is a HandlesKeyword form over a
        /// string containing SeparatorChar, the text up to and including the first separator is
        /// kept and NewHandles is appended. Otherwise HandlesName is returned as is.
        /// </summary>
        public Flowable ResolveAlternative ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The Epair function builds the pair that both alternative matchers take apart; its
            // head is the value they inspect.
            Sexp exp1 = env.lookupVariable(SymbolRegistry.Epair).apply(env.lookupVariable(SymbolRegistry.HandlesName).crossCons(env.lookupVariable(SymbolRegistry.NewHandles).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead();
            Flowable aframe1 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Tried first, so an empty NewHandles keeps the old value even when HandlesName holds
            // a splittable string.
            if ( (object) (aframe1 = MatchSplitHead ( exp1 , aframe , env , globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) aframe1.getHead());
                return env.lookupVariable(SymbolRegistry.OldHandles);
            }
            else if ( (object) (aframe1 = MatchFunctorRest ( exp1 , aframe , env , globals)) != (object) KStream.theEmptyStream) {
                // The match result is a stream of frames, and getHead takes the first, which is
                // the split at the leftmost separator.
                env = env.adjoin((Frame)(object) aframe1.getHead());
                // ControlName is the character segment before the separator, and crossAppend adds
                // SeparatorChar after it. StringName is called on that list, StringAppend joins
                // its result with NewHandles, and HandlesKeyword wraps the outcome. Example:
                // characters a b S c, with S the separator and NewHandles n, give HandlesKeyword
                // over StringAppend of (a b S) and n.
                return env.lookupVariable(SymbolRegistry.HandlesKeyword).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.StringName).apply(env.lookupVariable(SymbolRegistry.ControlName).crossAppend(((Sexp) SymbolAtomTable.SeparatorChar).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.NewHandles).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
            }
            else { aframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; env = env.adjoin((Frame)(object) aframe1.getHead()); return env.lookupVariable(SymbolRegistry.HandlesName); }
        }
        /// <summary>
        /// Second alternative. The pair must be an Epair form, and its operands go to
        /// ExpandEachSegment, which can yield several frames.
        /// </summary>
        public Flowable MatchFunctorRest ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( (object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.Epair)) != null) { return ExpandEachSegment ( ((Compound) exp).cdr , cframe , env , globals) ; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Matches the first operand with MatchQuotedHead, which can produce a stream of split
        /// frames. flatmap with continuation label 3 then makes BindSingleElement check the
        /// remaining operands against each frame. An empty operand list fails.
        /// </summary>
        public Flowable ExpandEachSegment ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( (object) exp != (object) Compound.nil) {
                Flowable heads = MatchQuotedHead ( exp.car , cframe , env , globals) ;
                // state holds exp.cdr, env and globals in the order call expects for label 3; each
                // frame from heads arrives as call's arg.
                return heads.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 3, new object[] { exp.cdr, env, globals }));
            } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Continuation for label 3. The remaining operands must be exactly one value, which is
        /// bound to NewHandles on the frame from the string split.
        /// </summary>
        public Flowable BindSingleElement ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( (object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil) { cframe = cframe.addBinding(new Binding(SymbolRegistry.NewHandles, (Flowable) exp.car)); return cframe; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Requires a form headed by HandlesKeyword, whose operand list goes on to MatchSingleTail.
        /// </summary>
        public Flowable MatchQuotedHead ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( (object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.HandlesKeyword)) != null) { return MatchSingleTail ( ((Compound) exp).cdr , cframe , env , globals) ; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// The HandlesKeyword form must have exactly one operand.
        /// </summary>
        public Flowable MatchSingleTail ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( (object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil) { return MatchStringElement ( exp.car , cframe , env , globals) ; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Only a StringAtom is split. toCharList gives its characters as a list, which the segment
        /// search walks one element at a time.
        /// </summary>
        public Flowable MatchStringElement ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( exp is StringAtom) { return SplitStringChars ( ((StringAtom) exp).toCharList() , cframe , env , globals) ; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// The first candidate segment starts and ends at the list head, so the first ControlName
        /// tried is empty.
        /// </summary>
        public Flowable SplitStringChars ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return InterleaveSegments ( exp , exp , cframe , env , globals) ;
        }
        /// <summary>
        /// Finds each split of a character list into ControlName, SeparatorChar and Rest. At the
        /// first position whose character is SeparatorChar, it returns that frame interleaved with
        /// a promise that resumes the scan one character later, so further splits are made only
        /// when the stream is forced. With no separator, the loop ends at nil and the last call
        /// returns the empty stream.
        /// </summary>
        public Flowable InterleaveSegments ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // frame keeps the incoming frame without ControlName, so the resumed scan can bind its
            // own fresh segment.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            Flowable result = null;
            // xiseg spans from iseg up to, but not including, exp. Each call creates its own
            // SegmentAtom, so a frame already returned is not changed by later scans.
            SegmentAtom xiseg = new SegmentAtom(iseg, exp);
            // The binding holds the xiseg object itself, so setEnd below changes what ControlName
            // covers up to the moment this method returns.
            cframe = cframe.addBinding(new Binding(SymbolRegistry.ControlName, (Flowable) xiseg));
            while ( (object) exp != (object) Compound.nil) {
                // SkipLeadingKeyword looks only at the current character; a hit means the
                // characters before exp form ControlName.
                if ( (object) (result = SkipLeadingKeyword ( exp , cframe , env , globals)) != (object) KStream.theEmptyStream) {
                    // Label 2 resumes through call at exp.cdr, with the same iseg as the segment
                    // start. Example: for a S b S c, the first frame has ControlName a and Rest b
                    // S c; forcing the promise yields ControlName a S b and Rest c.
                    return result.interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 2, new object[] { exp, iseg, frame, env, globals }));
                }
                exp = exp.cdr;
                // Extends ControlName by the character just passed over.
                xiseg.setEnd(exp);
            }
            // exp is nil here, so this call always fails with the empty stream.
            return SkipLeadingKeyword ( exp , cframe , env , globals) ;
        }
        /// <summary>
        /// Succeeds only when the current character equalp SeparatorChar. The separator is dropped,
        /// and everything after it goes to BindRemainderSegment.
        /// </summary>
        public Flowable SkipLeadingKeyword ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( (object) exp != (object) Compound.nil && exp.car.equalp((Sexp) SymbolAtomTable.SeparatorChar)) { exp = exp.cdr; } else return KStream.theEmptyStream ;
            return BindRemainderSegment ( exp , exp , cframe , env , globals) ;
        }
        public Flowable BindRemainderSegment ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Rest covers from exp to the end of the list, since a nil end marks the list end.
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.Rest, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
        }
        /// <summary>
        /// First alternative in ResolveAlternative: an Epair form whose operands go to
        /// BindTwoTailForm.
        /// </summary>
        public Flowable MatchSplitHead ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( (object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.Epair)) != null) { return BindTwoTailForm ( ((Compound) exp).cdr , cframe , env , globals) ; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Requires exactly two operands. It binds the first to OldHandles and succeeds only if the
        /// second is Compound.nil by reference, which means NewHandles was empty.
        /// </summary>
        public Flowable BindTwoTailForm ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.OldHandles, (Flowable) exp.car));
                exp = exp.cdr;
                // The binding is added before this check, but on failure the frame is dropped and
                // only the empty stream is returned.
                if ( (object) exp.car != (object) Compound.nil) return KStream.theEmptyStream ;
                exp = exp.cdr; return cframe;
            } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Builds the new Args of the VbSubDecl. When Args holds a segment of exactly two
        /// parameters, each one goes with its new type to the function bound to
        /// ImproveEventMigrationWhenAbsentControlsArgsType, and the two results form a new segment.
        /// Any other Args is returned unchanged.
        /// </summary>
        public Flowable ReduceConditionalForm ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Sexp exp1 = env.lookupVariable(SymbolRegistry.Args).getHead();
            Flowable aframe1 = null;
            // The match starts from the empty frame, so the resulting frame holds only Arg1 and
            // Arg2.
            if ( (object) (aframe1 = MatchSegmentBinding ( exp1 , Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil , env , globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) aframe1.getHead());
                // Arg1 is paired with NewParam1Type and Arg2 with NewParam2Type; the two call
                // results keep that order inside segment.
                return env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.ImproveEventMigrationWhenAbsentControlsArgsType).apply(env.lookupVariable(SymbolRegistry.Arg1).crossCons(env.lookupVariable(SymbolRegistry.NewParam1Type).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.ImproveEventMigrationWhenAbsentControlsArgsType).apply(env.lookupVariable(SymbolRegistry.Arg2).crossCons(env.lookupVariable(SymbolRegistry.NewParam2Type).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            }
            else { aframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; env = env.adjoin((Frame)(object) aframe1.getHead()); return env.lookupVariable(SymbolRegistry.Args); }
        }
        /// <summary>
        /// Checks for a SegmentAtom, then binds its elements. A failure from BindPairOperands is
        /// passed on as the empty stream; otherwise the filled frame is returned.
        /// </summary>
        public Flowable MatchSegmentBinding ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable bound;
            if ( expr is SegmentAtom) {
                bound = BindPairOperands ( ((SegmentAtom) expr).segmentValue() , cframe , env , globals) ;
                if ( (object) bound == (object) KStream.theEmptyStream) return KStream.theEmptyStream ;
                cframe = (Frame)(object) bound;
            } else return KStream.theEmptyStream ;
            return cframe;
        }
        /// <summary>
        /// Needs exactly two elements, bound in order to Arg1 and Arg2. One or three parameters
        /// fail, so ReduceConditionalForm then keeps Args unchanged.
        /// </summary>
        public Flowable BindPairOperands ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( exp.Length() == 2) { cframe = cframe.addBinding(new Binding(SymbolRegistry.Arg1, (Flowable) exp.car)); exp = exp.cdr; cframe = cframe.addBinding(new Binding(SymbolRegistry.Arg2, (Flowable) exp.car)); exp = exp.cdr; return cframe; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Result must be a Seq form, whose operands go to MatchDispatchTail.
        /// </summary>
        public Flowable MatchDispatchHead ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( (object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.Seq)) != null) { return MatchDispatchTail ( ((Compound) exp).cdr , cframe , env , globals) ; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// The Seq must hold exactly one element.
        /// </summary>
        public Flowable MatchDispatchTail ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( (object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil) { return MatchDispatchElement ( exp.car , cframe , env , globals) ; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// That single element must be a form headed by VbSubDecl.
        /// </summary>
        public Flowable MatchDispatchElement ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( (object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.VbSubDecl)) != null) { return BindSevenOperands ( ((Compound) exp).cdr , cframe , env , globals) ; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Binds the seven VbSubDecl operands in their fixed order. A different operand count
        /// fails, and ReduceFourFormBody then returns Result as given.
        /// </summary>
        public Flowable BindSevenOperands ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( exp.Length() == 7) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, (Flowable) exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, (Flowable) exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodName, (Flowable) exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, (Flowable) exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps, (Flowable) exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Body, (Flowable) exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.HandlesName, (Flowable) exp.car)); exp = exp.cdr;
                return cframe;
            } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Entry binder for closureid 1. It needs exactly two arguments, bound to Result and
        /// DefaultHandles.
        /// </summary>
        public Flowable BindOperandPair ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ( exp.Length() == 2) { aframe = aframe.addBinding(new Binding(SymbolRegistry.Result, (Flowable) exp.car)); exp = exp.cdr; aframe = aframe.addBinding(new Binding(SymbolRegistry.DefaultHandles, (Flowable) exp.car)); exp = exp.cdr; return aframe; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Only forwards to ExpandSecondRuleBody with the environment that holds Result and
        /// DefaultHandles.
        /// </summary>
        public Flowable ExpandSecondRule ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ExpandSecondRuleBody ( env , globals) ;
        }
        /// <summary>
        /// Rule body for closureid 1. It returns Globals.FALSE unless Result is a Seq of one
        /// seven-operand VbSubDecl, in which case the HandlesName test in ExpandSecondTail decides.
        /// </summary>
        public Flowable ExpandSecondRuleBody ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Sexp exp1 = env.lookupVariable(SymbolRegistry.Result).getHead();
            Flowable aframe1 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Unlike the other bodies, the no-match path returns FALSE instead of an input value.
            if ( (object) (aframe1 = MatchThirdHead ( exp1 , aframe , env , globals)) != (object) KStream.theEmptyStream) { env = env.adjoin((Frame)(object) aframe1.getHead()); return ExpandSecondTail ( env , globals) ; }
            else { aframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; }
        }
        /// <summary>
        /// Returns FALSE unless HandlesName is a HandlesKeyword form over a string containing
        /// SeparatorChar. In that case it passes the text after the first separator and
        /// DefaultHandles to EqualQ and returns that result.
        /// </summary>
        public Flowable ExpandSecondTail ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Sexp exp1 = env.lookupVariable(SymbolRegistry.HandlesName).getHead();
            Flowable aframe1 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // getHead picks the first split, at the leftmost separator. Example: for a S b S c,
            // EventHandler covers b S c.
            if ( (object) (aframe1 = MatchSecondHead ( exp1 , aframe , env , globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) aframe1.getHead());
                // crossAppend onto nil gives the EventHandler characters as the operand list of
                // StringName. That result and DefaultHandles are the two operands of EqualQ.
                return env.lookupVariable(SymbolRegistry.EqualQ).apply(env.lookupVariable(SymbolRegistry.StringName).apply(env.lookupVariable(SymbolRegistry.EventHandler).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.DefaultHandles).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            }
            else { aframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; }
        }
        /// <summary>
        /// Same shape check as MatchQuotedHead, a form headed by HandlesKeyword, used here for the
        /// second rule.
        /// </summary>
        public Flowable MatchSecondHead ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( (object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.HandlesKeyword)) != null) { return MatchSecondTail ( ((Compound) exp).cdr , cframe , env , globals) ; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// The HandlesKeyword form must have exactly one operand.
        /// </summary>
        public Flowable MatchSecondTail ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( (object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil) { return MatchSecondElement ( exp.car , cframe , env , globals) ; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Only a StringAtom is split; its characters go to the segment search.
        /// </summary>
        public Flowable MatchSecondElement ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( exp is StringAtom) { return SplitSecondChars ( ((StringAtom) exp).toCharList() , cframe , env , globals) ; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Starts the scan with an empty candidate prefix at the list head.
        /// </summary>
        public Flowable SplitSecondChars ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return InterleaveSecondSegments ( exp , exp , cframe , env , globals) ;
        }
        /// <summary>
        /// Same split search as InterleaveSegments, except that it calls SkipSecondKeyword, which
        /// binds EventHandler instead of Rest, and its promise uses label 1 to resume here.
        /// </summary>
        public Flowable InterleaveSecondSegments ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            Flowable result = null;
            SegmentAtom xiseg = new SegmentAtom(iseg, exp);
            // ControlName is bound to the growing prefix segment, as in the first search.
            cframe = cframe.addBinding(new Binding(SymbolRegistry.ControlName, (Flowable) xiseg));
            while ( (object) exp != (object) Compound.nil) {
                if ( (object) (result = SkipSecondKeyword ( exp , cframe , env , globals)) != (object) KStream.theEmptyStream) {
                    // Label 1 resumes at exp.cdr with the incoming frame; when forced, it yields
                    // the split at the next separator.
                    return result.interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 1, new object[] { exp, iseg, frame, env, globals }));
                }
                exp = exp.cdr;
                xiseg.setEnd(exp);
            }
            // exp is nil here, so this returns the empty stream.
            return SkipSecondKeyword ( exp , cframe , env , globals) ;
        }
        /// <summary>
        /// Matches only at a SeparatorChar, which is dropped before the remainder is bound.
        /// </summary>
        public Flowable SkipSecondKeyword ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( (object) exp != (object) Compound.nil && exp.car.equalp((Sexp) SymbolAtomTable.SeparatorChar)) { exp = exp.cdr; } else return KStream.theEmptyStream ;
            return BindSecondRemainder ( exp , exp , cframe , env , globals) ;
        }
        public Flowable BindSecondRemainder ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // EventHandler covers the characters after the separator through the end of the list.
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.EventHandler, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
        }
        /// <summary>
        /// Result must be a Seq form for the second rule.
        /// </summary>
        public Flowable MatchThirdHead ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( (object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.Seq)) != null) { return MatchThirdTail ( ((Compound) exp).cdr , cframe , env , globals) ; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// The Seq must hold exactly one element.
        /// </summary>
        public Flowable MatchThirdTail ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( (object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil) { return MatchThirdElement ( exp.car , cframe , env , globals) ; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// That element must be a form headed by VbSubDecl.
        /// </summary>
        public Flowable MatchThirdElement ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( (object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.VbSubDecl)) != null) { return BindThirdSevenOperands ( ((Compound) exp).cdr , cframe , env , globals) ; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Same seven bindings as BindSevenOperands. ExpandSecondTail then reads HandlesName from
        /// this frame.
        /// </summary>
        public Flowable BindThirdSevenOperands ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( exp.Length() == 7) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, (Flowable) exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, (Flowable) exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodName, (Flowable) exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, (Flowable) exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps, (Flowable) exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Body, (Flowable) exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.HandlesName, (Flowable) exp.car)); exp = exp.cdr;
                return cframe;
            } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Entry binder for closureid 0. It needs exactly two arguments, bound to Arg and
        /// NewParamType.
        /// </summary>
        public Flowable BindThirdPair ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ( exp.Length() == 2) { aframe = aframe.addBinding(new Binding(SymbolRegistry.Arg, (Flowable) exp.car)); exp = exp.cdr; aframe = aframe.addBinding(new Binding(SymbolRegistry.NewParamType, (Flowable) exp.car)); exp = exp.cdr; return aframe; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Only forwards to ExpandThirdRuleBody with the environment that holds Arg and
        /// NewParamType.
        /// </summary>
        public Flowable ExpandThirdRule ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ExpandThirdRuleBody ( env , globals) ;
        }
        /// <summary>
        /// Rule body for closureid 0. It returns Arg unchanged when NewParamType is nil or Arg is
        /// not a three-operand VbArg. Otherwise it rebuilds the VbArg with the same Flag and Name,
        /// putting Constructor applied to NewParamType in the Type position.
        /// </summary>
        public Flowable ExpandThirdRuleBody ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The Epair result pairs the argument with its new type, so both alternatives below
            // can inspect them together.
            Sexp exp1 = env.lookupVariable(SymbolRegistry.Epair).apply(env.lookupVariable(SymbolRegistry.Arg).crossCons(env.lookupVariable(SymbolRegistry.NewParamType).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead();
            Flowable aframe1 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Tried first, so a nil NewParamType keeps Arg even when Arg is a VbArg.
            if ( (object) (aframe1 = MatchHeadAlternative ( exp1 , aframe , env , globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) aframe1.getHead());
                return env.lookupVariable(SymbolRegistry.Arg);
            }
            else if ( (object) (aframe1 = MatchThirdAlternative ( exp1 , aframe , env , globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) aframe1.getHead());
                // Only Flag and Name from the match are reused, and the old Type is replaced.
                // Example: VbArg(f, t, n) with new type u becomes VbArg(f, Constructor(u), n).
                return env.lookupVariable(SymbolRegistry.VbArg).apply(env.lookupVariable(SymbolRegistry.Flag).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(env.lookupVariable(SymbolRegistry.NewParamType).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.Name).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
            }
            else { aframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; env = env.adjoin((Frame)(object) aframe1.getHead()); return env.lookupVariable(SymbolRegistry.Arg); }
        }
        /// <summary>
        /// Second alternative. The pair must be an Epair form, and its operands are matched in
        /// ExpandTailElements.
        /// </summary>
        public Flowable MatchThirdAlternative ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( (object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.Epair)) != null) { return ExpandTailElements ( ((Compound) exp).cdr , cframe , env , globals) ; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Matches the first operand as a VbArg with MatchNestedHead, then flatmaps continuation
        /// label 0 so BindNestedSingle checks the remaining operands against each frame. An empty
        /// list fails.
        /// </summary>
        public Flowable ExpandTailElements ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( (object) exp != (object) Compound.nil) {
                Flowable heads = MatchNestedHead ( exp.car , cframe , env , globals) ;
                // state holds exp.cdr, env and globals in the order call expects for label 0.
                return heads.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 0, new object[] { exp.cdr, env, globals }));
            } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Continuation for label 0. Exactly one remaining operand is allowed, and it is bound
        /// again to NewParamType on the VbArg frame; this is the value later passed to Constructor.
        /// </summary>
        public Flowable BindNestedSingle ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( (object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil) { cframe = cframe.addBinding(new Binding(SymbolRegistry.NewParamType, (Flowable) exp.car)); return cframe; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// The first Epair operand must be a form headed by VbArg.
        /// </summary>
        public Flowable MatchNestedHead ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( (object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.VbArg)) != null) { return BindNestedThreeOperands ( ((Compound) exp).cdr , cframe , env , globals) ; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Binds the VbArg's three operands to Flag, Type and Name. Any other count fails, and the
        /// body then returns Arg unchanged.
        /// </summary>
        public Flowable BindNestedThreeOperands ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( exp.Length() == 3) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Flag, (Flowable) exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, (Flowable) exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Name, (Flowable) exp.car)); exp = exp.cdr;
                return cframe;
            } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// First alternative for the third rule: an Epair form whose operands go to
        /// BindSingleOperand.
        /// </summary>
        public Flowable MatchHeadAlternative ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( (object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.Epair)) != null) { return BindSingleOperand ( ((Compound) exp).cdr , cframe , env , globals) ; } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Requires two operands. It binds the first to Arg and succeeds only when the second is
        /// Compound.nil by reference, meaning no new type was given.
        /// </summary>
        public Flowable BindSingleOperand ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Arg, (Flowable) exp.car));
                exp = exp.cdr;
                if ( (object) exp.car != (object) Compound.nil) return KStream.theEmptyStream ;
                exp = exp.cdr; return cframe;
            } else return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Runs the delayed steps built by this class. Labels 3 and 0 are flatmap functions that
        /// get the matched frame as arg and bind the single remaining operand from state[0]. Labels
        /// 2 and 1 are promises that ignore arg and resume a string split; their state holds the
        /// matched position, iseg, the frame without ControlName, env and globals.
        /// </summary>
        public override Flowable call ( int label , object[] state , Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 3: result = BindSingleElement ( (Compound) state[0] , (Frame)(object) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]) ; break;
                // state[0] is the position of the separator just matched, so its cdr restarts the
                // scan right after it.
                case 2: result = InterleaveSegments ( ((Compound) state[0]).cdr , (Compound) state[1] , (Frame) state[2] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]) ; break;
                case 1: result = InterleaveSecondSegments ( ((Compound) state[0]).cdr , (Compound) state[1] , (Frame) state[2] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]) ; break;
                case 0: result = BindNestedSingle ( (Compound) state[0] , (Frame)(object) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]) ; break;
            }
            return result;
        }
        /// <summary>
        /// Selects the rule that apply runs and that getcopy carries over; apply has cases for ids
        /// 0 to 3.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env reaches the base closure; cid picks the rule.
        /// </summary>
        public EventMigrationClosure ( int cid , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals ) : base ( env ) { closureid = cid ; }
        /// <summary>
        /// Binds args with the entry binder for closureid, then runs the rule body in the closure
        /// environment extended by that frame. When the arguments don't fit the binder, exp decides
        /// the result: the CallXOperator symbol gives the empty stream, any other SymbolAtom is
        /// returned, and anything else raises OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args , Flowable exp , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable result = null;
            Flowable decfe = null;
            switch (closureid) {
                // Each case pairs one binder with its rule body, and the body runs only when
                // binding succeeded.
                case 3: decfe = BindTwoOperands ( args , env , globals) ; if ( (object) decfe != (object) KStream.theEmptyStream) { result = Expand ( env.adjoin((Frame)(object) decfe.getHead()) , globals) ; } break;
                case 2: decfe = BindFourOperands ( args , env , globals) ; if ( (object) decfe != (object) KStream.theEmptyStream) { result = ReduceFourForm ( env.adjoin((Frame)(object) decfe.getHead()) , globals) ; } break;
                case 1: decfe = BindOperandPair ( args , env , globals) ; if ( (object) decfe != (object) KStream.theEmptyStream) { result = ExpandSecondRule ( env.adjoin((Frame)(object) decfe.getHead()) , globals) ; } break;
                case 0: decfe = BindThirdPair ( args , env , globals) ; if ( (object) decfe != (object) KStream.theEmptyStream) { result = ExpandThirdRule ( env.adjoin((Frame)(object) decfe.getHead()) , globals) ; } break;
            }
            // decfe is compared by reference with the empty stream, so this fallback runs only on
            // an argument mismatch, not when a rule body itself returns the empty stream.
            if ( (object) decfe == (object) KStream.theEmptyStream) { if ( (object) exp == (object) SymbolRegistry.CallXOperator) { result = KStream.theEmptyStream; } else { if ( exp is SymbolAtom) { result = exp; } else { throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp); } } }
            return result;
        }
        /// <summary>
        /// Clones this closure with the same closureid over the given environment; the constructor
        /// does not read the null globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new EventMigrationClosure ( closureid , env , null ) ;
        }
    }
}

/*
 * Matches a closure call's argument list against one of four patterns and, when it matches,
 * evaluates a body that calls an event-checking function from the environment. apply picks the
 * pattern by the closureid field. Each matcher returns a Frame of bindings on success or
 * KStream.theEmptyStream on failure. Steps that can produce several solutions are chained through
 * GenericInternalFunction or GenericPromise objects, which call back into call with a numeric
 * label and a captured state array. Three of the patterns split a string's character list at an
 * underscore into CompName and EventName segments. Each body then reads those bindings, along with
 * ArgsCount, Item or TypeKey, from the closure's environment adjoined with the matched frame.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_fwfout1_mtq {
    /// <summary>
    /// Closure whose behaviour is chosen by closureid (0 to 3 in apply); its helper methods form
    /// four matcher families plus their bodies. Every matcher takes a partial Frame and returns
    /// either an extended frame or KStream.theEmptyStream. Callers test for failure by reference
    /// comparison against that shared empty stream, so a new matcher must return that exact object
    /// to signal no match.
    /// </summary>
    [Serializable]
    public class EvalClosure : ClosureAtom {
        /// <summary>
        /// Pattern for closureid 3: the first argument must be an AmpId form holding one string,
        /// and exactly one further argument must follow. Matching starts from the empty PairFrame.
        /// The string split can yield several frames, so the rest of the list is matched against
        /// each of them via label 19 (BindSingleItem). An empty argument list fails at once.
        /// </summary>
        public Flowable EvalSequence (Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil) {
                Flowable matches = MatchFunctorArgs ( exp.car, frame, env, globals );
                EvalClosure self = this;
                // This local shadows the closureid field; it is the label passed to call, not the
                // closure's pattern selector. The same holds for every local closureid below.
                int closureid=19;
                // call unpacks this array by position, so its order (rest of args, env, globals)
                // must match case 19 there.
                object []state=new object[]{exp.cdr,env,globals};
                return matches.flatmap ( new GenericInternalFunction(self, closureid, state) );
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only on a one-element list and binds that element to ArgsCount. For example (3)
        /// gives ArgsCount = 3, while () or (3 4) fails. BindFirstValue and BindValueArg do the
        /// same for the other patterns.
        /// </summary>
        public Flowable BindSingleItem (Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding ( new Binding (LispSymbols.ArgsCount, exp.car) );
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exp only when WfeHelper.wfeFunctorCheckExpression returns a form for the AmpId
        /// functor; exp is replaced by that returned compound, whose cdr holds the form's
        /// arguments. Anything else fails here, including a bare string, which only the closureid 1
        /// pattern accepts.
        /// </summary>
        public Flowable MatchFunctorArgs (Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AmpId)) != null) {
                return MatchSingleArg(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The AmpId form must carry exactly one argument, which is then split and bound.
        /// </summary>
        public Flowable MatchSingleArg (Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return EvalThenBind (exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Splits the string into frames binding CompName and EventName, then for every resulting
        /// frame also binds FunctionRef to the original, unsplit string atom through label 18. If
        /// the split yields nothing, label 18 has nothing to bind.
        /// </summary>
        public Flowable EvalThenBind (Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable matches = null;
            matches = EvalStringAtom (exp, cframe, env, globals);
            Flowable pending = matches;
            EvalClosure self = this;
            int closureid=18;
            // State order (expression, env, globals) must match case 18 in call.
            object []state=new object[]{exp,env,globals};
            return pending.flatmap ( new GenericInternalFunction(self, closureid, state) );
        }
        /// <summary>
        /// Binds FunctionRef to the whole expression; it never fails.
        /// </summary>
        public Flowable BindExpression (Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding ( new Binding (LispSymbols.FunctionRef, exp) );
            return cframe;
        }
        /// <summary>
        /// Only a StringAtom is accepted; its characters, as the list from toCharList, are scanned
        /// for the underscore split.
        /// </summary>
        public Flowable EvalStringAtom (Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is StringAtom) {
                return ScanCharList (((StringAtom)exp).toCharList(), cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the scan with the segment start and the cursor both at the head of the character
        /// list.
        /// </summary>
        public Flowable ScanCharList (Compound exp, Frame cframe, Environment env, Globals globals) {
            return ScanSegment ( exp, exp, cframe, env, globals );
        }
        /// <summary>
        /// Finds each underscore that can split the list into a CompName prefix and an EventName
        /// suffix, trying positions left to right. The CompName segment runs from iseg to the
        /// cursor exp; it is bound before the loop and its end is moved forward in place, so at
        /// each SkipLeadingMarker call it covers the characters before the cursor. The suffix may
        /// not hold another underscore, so 'ab_cd_e' fails at the first underscore and succeeds at
        /// the second, giving CompName 'ab_cd' and EventName 'e'.
        /// </summary>
        public Flowable ScanSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Kept without the CompName binding so the resumed scan (label 17) binds CompName to a
            // fresh segment instead of stacking a second binding on top of this one.
            Frame startFrame = cframe;
            Flowable matches = null;
            // A leading underscore, as in '_ab', matches at once with this segment still empty, so
            // CompName is empty.
            SegmentAtom segment = new SegmentAtom (iseg, exp);
            cframe = cframe.addBinding ( new Binding (LispSymbols.CompName, segment) );
            while (exp != Compound.nil) {
                // A non-empty result means the cursor character is an underscore and the text
                // after it is a valid EventName.
                if ((matches = SkipLeadingMarker ( exp, cframe, env, globals )) != KStream.theEmptyStream) {
                    Flowable pending = matches;
                    EvalClosure self = this;
                    int closureid=17;
                    object []state=new object[]{exp,iseg,startFrame,env,globals};
                    // Merges this split's frames with a promise that, through call label 17,
                    // re-enters ScanSegment one character past this underscore with the same
                    // segment start and startFrame, so later split points are searched too.
                    return pending.interleave ( new GenericPromise(self, closureid, state) );
                }
                // No split at this cursor: move one character on and extend the CompName segment
                // to end at the new cursor.
                exp = exp.cdr;
                segment.setEnd ( exp );
            } 
            // The cursor is nil here, so SkipLeadingMarker fails; a string with no usable
            // underscore yields the empty stream.
            return SkipLeadingMarker ( exp, cframe, env, globals );
        }
        /// <summary>
        /// Requires the cursor to sit on MigrationAtoms.CharUnderscore (compared with equalp),
        /// skips that character and scans the remainder as EventName. The nil check comes first
        /// because an empty list has no car to compare.
        /// </summary>
        public Flowable SkipLeadingMarker (Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.car.equalp (MigrationAtoms.CharUnderscore)) {
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return ScanBoundSegment ( exp, exp, cframe, env, globals );
        }
        /// <summary>
        /// Binds EventName to the segment from iseg to the cursor and accepts the remainder only if
        /// none of its characters is an underscore. Each character is tested against itemFrame, the
        /// frame from before the EventName binding, but the frame returned at the end is cframe,
        /// which carries it. The segment is extended in place, so by then it spans the whole
        /// remainder. An empty remainder, as in 'ab_', skips the loop and yields an empty
        /// EventName.
        /// </summary>
        public Flowable ScanBoundSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable matches = null;
            Frame itemFrame = cframe;
            SegmentAtom segment = new SegmentAtom (iseg, exp);
            cframe = cframe.addBinding ( new Binding (LispSymbols.EventName, segment) );
            while (exp != Compound.nil) {
                // TestMarkerPresent returns the frame for any character except an underscore, and
                // the empty stream for an underscore.
                if ((matches = TestMarkerPresent ( exp.car, itemFrame, env, globals )) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    // Usual case: one frame comes back, so the loop carries on with it instead of
                    // building a continuation.
                    if (matches.isSingletonStream()) {
                        itemFrame = (Frame)matches.getHead();
                    } else {
                        Flowable pending = matches;
                        EvalClosure self = this;
                        int closureid=16;
                        object []state=new object[]{exp,iseg,env,globals};
                        // If a character test yields several frames, the rest of the scan runs for
                        // each of them through call label 16, starting from the already advanced
                        // cursor; the state order (cursor, iseg, env, globals) must match case 16.
                        return pending.flatmap ( new GenericInternalFunction(self, closureid, state) );
                    }
                } else {
                    // An underscore inside the remainder: the cursor is not nil here, so ExpectEnd
                    // fails and this split is rejected.
                    return ExpectEnd ( exp, cframe, env, globals );
                }
                segment.setEnd ( exp );
            } 
            // The whole remainder was read without meeting an underscore, so the cursor is nil and
            // ExpectEnd returns the frame that holds EventName.
            return ExpectEnd ( exp, cframe, env, globals );
        }
        /// <summary>
        /// Inverts MatchMarker: an underscore fails, and any other character passes the frame
        /// through unchanged.
        /// </summary>
        public Flowable TestMarkerPresent (Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (MatchMarker ( exp, cframe, env, globals ) != KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            } else
                return cframe;
        }
        /// <summary>
        /// Succeeds only at the end of the character list.
        /// </summary>
        public Flowable ExpectEnd (Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the frame through only for the underscore character.
        /// </summary>
        public Flowable MatchMarker (Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp (MigrationAtoms.CharUnderscore)) {
                return KStream.theEmptyStream;
            } else
                return cframe;
        }
        /// <summary>
        /// Body for closureid 3, run on the matched frame adjoined to the closure's environment. It
        /// first calls the IsWithEventsField function with StringName applied to the CompName
        /// segment and with CurrentModuleName. Only the head of the result is checked: a FALSE head
        /// (by reference) returns FALSE without computing any type.
        /// </summary>
        public Flowable EvalConditional (Environment env, Globals globals) {
            if (env
                .lookupVariable (LispSymbols.IsWithEventsField)
                .apply (
                    env
                    .lookupVariable (LispSymbols.StringName)
                    
                    .apply (
                        env
                        .lookupVariable (LispSymbols.CompName)
                        
                        .crossAppend (Compound.nil),

                        null, globals
                    )
                    .crossCons (
                        env
                        .lookupVariable (LispSymbols.CurrentModuleName)
                        .crossCons (Compound.nil)
                    ),
                    null, globals
                )
                .getHead () == (object)Globals.FALSE) {
                return Globals.FALSE;
            }
            // Any head other than FALSE goes on to the type choice and event check.
            return EvalAlternative ( env, globals );
        }
        /// <summary>
        /// Chooses the value stored under TypeKey, then calls CheckIfThisIsAnEvent with StringName
        /// of EventName, ArgsCount and that value. The first branch applies when StringName of
        /// CompName equals FormName or MdiFormName, and the second when it equals UserControlName.
        /// Otherwise the type is fetched from the symbol table.
        /// </summary>
        public Flowable EvalAlternative (Environment env, Globals globals) {
            SymbolAtom typeKey = LispSymbols.TypeKey;
            Flowable typeValue;
            // Or-chain: the Equal result for FormName is piped through label 15
            // (ReduceTruthValue), which tries MdiFormName only on FALSE. The branch is taken
            // unless the final head is FALSE.
            if (env
                .lookupVariable (LispSymbols.Equal)
                .apply (
                    env
                    .lookupVariable (LispSymbols.StringName)
                    
                    .apply (
                        env
                        .lookupVariable (LispSymbols.CompName)
                        
                        .crossAppend (Compound.nil),

                        null, globals
                    )
                    .crossCons (
                        MigrationAtoms.FormName
                        .crossCons (Compound.nil)
                    ),
                    null, globals
                )
                .flatmap (
                    new GenericInternalFunction(this,15,new object[]{env,globals})
                )
                .getHead () != (object)Globals.FALSE) {
                // A single shared one-element list holding FormName is built on first use and
                // reused by every later call here and in EvalSetForm, so any change to it would be
                // seen by both.
                if (MigrationAtoms.CompoundCacheE == null) {
                    MigrationAtoms.CompoundCacheE = new Compound (MigrationAtoms.FormName, (Compound)Compound.nil);
                }
                // AmpType is applied to that list; the MdiFormName case gets the same
                // FormName-based type.
                typeValue = env
                    .lookupVariable (LispSymbols.AmpType)
                    .apply (
                        MigrationAtoms.CompoundCacheE,
                        null, globals
                    );
            } else if (env
                .lookupVariable (LispSymbols.Equal)
                .apply (
                    env
                    .lookupVariable (LispSymbols.StringName)
                    
                    .apply (
                        env
                        .lookupVariable (LispSymbols.CompName)
                        
                        .crossAppend (Compound.nil),

                        null, globals
                    )
                    .crossCons (
                        MigrationAtoms.UserControlName
                        .crossCons (Compound.nil)
                    ),
                    null, globals
                )
                .getHead () != (object)Globals.FALSE) {
                // Same lazily built shared list as CompoundCacheE, here holding UserControlName.
                if (MigrationAtoms.CompoundCacheD == null) {
                    MigrationAtoms.CompoundCacheD = new Compound (MigrationAtoms.UserControlName, (Compound)Compound.nil);
                }
                typeValue = env
                    .lookupVariable (LispSymbols.AmpType)
                    .apply (
                        MigrationAtoms.CompoundCacheD,
                        null, globals
                    );
            } else {
                // Any other component name: AmpId is applied to StringName of CompName, and the
                // symbol table's FetchType operation, obtained through MUtils.the_sexecuting, is
                // applied to that result.
                typeValue = MUtils
                    .the_sexecuting (LispSymbols.FetchType, env.lookupVariable (LispSymbols.SymbolTable))
                    .apply (
                        env
                        .lookupVariable (LispSymbols.AmpId)
                        .apply (
                            env
                            .lookupVariable (LispSymbols.StringName)
                            
                            .apply (
                                env
                                .lookupVariable (LispSymbols.CompName)
                                
                                .crossAppend (Compound.nil),

                                null, globals
                            )
                            .crossCons (
                                Compound.nil
                            ),
                            null, globals
                        )
                        .crossCons (
                            Compound.nil
                        ),
                        null, globals
                    );
            }
            ((Sexp)env.defineVariable (typeKey, typeValue)).forceAllSolutions();
            // The TypeKey definition just above is forced before this point, so this lookup reads
            // the chosen type.
            return env
                .lookupVariable (LispSymbols.CheckIfThisIsAnEvent)
                .apply (
                    env
                    .lookupVariable (LispSymbols.StringName)
                    .apply (
                        env
                        .lookupVariable (LispSymbols.EventName)
                        .crossAppend (Compound.nil),
                        null, globals
                    )
                    .crossCons (
                        env
                        .lookupVariable (LispSymbols.ArgsCount)
                        .crossCons (
                            env
                            .lookupVariable (LispSymbols.TypeKey)
                            .crossCons (Compound.nil)
                        )
                    ),
                    null, globals
                );
        }
        /// <summary>
        /// Continuation after the FormName comparison (label 15). A symbolic, non-constant value
        /// cannot be decided and throws UnknownErrorException. FALSE means the name was not
        /// FormName, so the MdiFormName comparison is made and reduced by label 14. Any other
        /// constant is returned as the true result and skips that second comparison.
        /// </summary>
        public Flowable ReduceTruthValue (Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg == (object)Globals.FALSE) {
                return env
                    .lookupVariable (LispSymbols.Equal)
                    .apply (
                        env
                        .lookupVariable (LispSymbols.StringName)
                        
                        .apply (
                            env
                            .lookupVariable (LispSymbols.CompName)
                            
                            .crossAppend (Compound.nil),

                            null, globals
                        )
                        .crossCons (
                            MigrationAtoms.MdiFormName
                            .crossCons (Compound.nil)
                        ),
                        null, globals
                    )
                    .flatmap (
                        new GenericInternalFunction(this,14,new object[]{env,globals})
                    )
                ;
            }
            return arg;
        }
        /// <summary>
        /// Last step of the or-chain: rejects symbolic values, then returns FALSE or the constant
        /// unchanged, so the branch test sees the MdiFormName comparison result.
        /// </summary>
        public Flowable ReduceTruthValueSimple (Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg == (object)Globals.FALSE) {
                return Globals.FALSE;
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Pattern for closureid 2: the first argument must be an AmpDot form, and exactly one
        /// further argument must follow, bound to ArgsCount through label 12. Each frame from the
        /// first step is continued separately; an empty argument list fails.
        /// </summary>
        public Flowable EvalLetBindings (Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil) {
                Flowable matches = MatchLetFunctor ( exp.car, frame, env, globals );
                EvalClosure self = this;
                int closureid=12;
                object []state=new object[]{exp.cdr,env,globals};
                return matches.flatmap ( new GenericInternalFunction(self, closureid, state) );
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindFirstValue (Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding ( new Binding (LispSymbols.ArgsCount, exp.car) );
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The AmpDot form's own argument list is handed to BindLetPair.
        /// </summary>
        public Flowable MatchLetFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AmpDot)) != null) {
                return BindLetPair(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first AmpDot argument to Item without inspecting it, then requires exactly one
        /// more argument: an AmpId form holding one string, split as in the closureid 3 pattern.
        /// For example, an AmpDot form with arguments x and an AmpId form holding 'ab_cd' binds
        /// Item = x, CompName = 'ab' and EventName = 'cd'.
        /// </summary>
        public Flowable BindLetPair (Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding ( new Binding (LispSymbols.Item, exp.car) );
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            // Exactly two AmpDot arguments: a third would leave cdr non-nil and fail the match.
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return MatchLetBody ( exp.car, cframe, env, globals );
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The second AmpDot argument must be an AmpId form.
        /// </summary>
        public Flowable MatchLetBody (Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AmpId)) != null) {
                return EvalLetBody(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one argument inside that AmpId form.
        /// </summary>
        public Flowable EvalLetBody (Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return EvalLetStringAtom ( exp.car, cframe, env, globals );
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same string check as EvalStringAtom, feeding the split used by this pattern.
        /// </summary>
        public Flowable EvalLetStringAtom (Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is StringAtom) {
                return ScanLetCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ScanLetCharList (Compound exp, Frame cframe, Environment env, Globals globals) {
            return ScanLetSegment ( exp, exp, cframe, env, globals );
        }
        /// <summary>
        /// Same underscore search as ScanSegment, binding CompName; after a successful split, label
        /// 11 resumes one character past that underscore with the unextended startFrame.
        /// </summary>
        public Flowable ScanLetSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable matches = null;
            SegmentAtom segment = new SegmentAtom (iseg, exp);
            cframe = cframe.addBinding ( new Binding (LispSymbols.CompName, segment) );
            while (exp != Compound.nil) {
                if ((matches = SkipLetMarker ( exp, cframe, env, globals )) != KStream.theEmptyStream) {
                    Flowable pending = matches;
                    EvalClosure self = this;
                    int closureid=11;
                    object []state=new object[]{exp,iseg,startFrame,env,globals};
                    return pending.interleave ( new GenericPromise(self, closureid, state) );
                }
                exp = exp.cdr;
                segment.setEnd ( exp );
            } 
            return SkipLetMarker ( exp, cframe, env, globals );
        }
        /// <summary>
        /// Same as SkipLeadingMarker: skip one underscore, then scan the rest as EventName.
        /// </summary>
        public Flowable SkipLetMarker (Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.car.equalp (MigrationAtoms.CharUnderscore)) {
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return ScanLetBindings ( exp, exp, cframe, env, globals );
        }
        /// <summary>
        /// Same as ScanBoundSegment: EventName may contain no underscore, and label 10 continues
        /// the scan when a character test yields several frames.
        /// </summary>
        public Flowable ScanLetBindings (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable matches = null;
            Frame itemFrame = cframe;
            SegmentAtom segment = new SegmentAtom (iseg, exp);
            cframe = cframe.addBinding ( new Binding (LispSymbols.EventName, segment) );
            while (exp != Compound.nil) {
                if ((matches = TestLetMarker ( exp.car, itemFrame, env, globals )) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if (matches.isSingletonStream()) {
                        itemFrame = (Frame)matches.getHead();
                    } else {
                        Flowable pending = matches;
                        EvalClosure self = this;
                        int closureid=10;
                        object []state=new object[]{exp,iseg,env,globals};
                        return pending.flatmap ( new GenericInternalFunction(self, closureid, state) );
                    }
                } else {
                    return ExpectLetEnd ( exp, cframe, env, globals );
                }
                segment.setEnd ( exp );
            } 
            return ExpectLetEnd ( exp, cframe, env, globals );
        }
        /// <summary>
        /// An underscore fails; any other character passes the frame through.
        /// </summary>
        public Flowable TestLetMarker (Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (MatchLetMarker ( exp, cframe, env, globals ) != KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            } else
                return cframe;
        }
        /// <summary>
        /// Succeeds only when the cursor has reached the end of the list.
        /// </summary>
        public Flowable ExpectLetEnd (Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the frame through only for the underscore character.
        /// </summary>
        public Flowable MatchLetMarker (Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp (MigrationAtoms.CharUnderscore)) {
                return KStream.theEmptyStream;
            } else
                return cframe;
        }
        /// <summary>
        /// Body for closureid 2. TypeItem and ModuleName are defined as nil in the adjoined
        /// environment before any setVariable on them. Each define and set is forced, because its
        /// returned stream is otherwise discarded. TypeItem is then set to FetchType applied to
        /// Item, and EvalBeginForm derives ModuleName from it.
        /// </summary>
        public Flowable EvalDefineForm (Environment env, Globals globals) {
            ((Sexp)env.defineVariable (LispSymbols.TypeItem,
                Compound.nil)).forceAllSolutions();
            ((Sexp)env.defineVariable (LispSymbols.ModuleName,
                Compound.nil)).forceAllSolutions();
            // FetchType comes from the symbol table through MUtils.the_sexecuting and receives a
            // one-element list holding Item.
            env.setVariable (LispSymbols.TypeItem,
                MUtils
                .the_sexecuting (LispSymbols.FetchType, env.lookupVariable (LispSymbols.SymbolTable))
                .apply (
                    env
                    .lookupVariable (LispSymbols.Item)
                    .crossCons (Compound.nil),
                    null, globals
                )
            ).forceAllSolutions();
            // Must run after TypeItem is set, because it reads TypeItem's head and writes
            // ModuleName, which the next call reads.
            EvalBeginForm ( env, globals ).forceAllSolutions();
            // IsWithEventsField is called with StringName of CompName and ModuleName; a FALSE head
            // ends with FALSE, and anything else continues in EvalSetForm.
            return env
                .lookupVariable (LispSymbols.IsWithEventsField)
                .apply (
                    env
                    .lookupVariable (LispSymbols.StringName)
                    
                    .apply (
                        env
                        .lookupVariable (LispSymbols.CompName)
                        
                        .crossAppend (Compound.nil),

                        null, globals
                    )
                    .crossCons (
                        env
                        .lookupVariable (LispSymbols.ModuleName)
                        .crossCons (Compound.nil)
                    ),
                    null, globals
                )
                .getHead () == (object)Globals.FALSE ?
                Globals.FALSE
                :
                EvalSetForm ( env, globals );
        }
        /// <summary>
        /// Computes TypeComponent and calls CheckIfThisIsAnEvent with StringName of EventName,
        /// ArgsCount and TypeComponent. That call is made only when TypeItem is a resolved user
        /// type extending one of three lower-case form names and TypeComponent is a user type.
        /// Unlike EvalAlternative, only FormName and MdiFormName get the FormName type here. Every
        /// other name, UserControlName included, is fetched through AmpDot of Item and AmpId of the
        /// component name.
        /// </summary>
        public Flowable EvalSetForm (Environment env, Globals globals) {
            SymbolAtom typeComponent = LispSymbols.TypeComponent;
            Flowable typeValue;
            // Or-chain through labels 6 and 5: FormName first, then MdiFormName if the first
            // comparison is FALSE.
            if (env
                .lookupVariable (LispSymbols.Equal)
                .apply (
                    env
                    .lookupVariable (LispSymbols.StringName)
                    
                    .apply (
                        env
                        .lookupVariable (LispSymbols.CompName)
                        
                        .crossAppend (Compound.nil),

                        null, globals
                    )
                    .crossCons (
                        MigrationAtoms.FormName
                        .crossCons (Compound.nil)
                    ),
                    null, globals
                )
                .flatmap (
                    new GenericInternalFunction(this,6,new object[]{env,globals})
                )
                .getHead () != (object)Globals.FALSE) {
                // Same shared FormName list that EvalAlternative uses.
                if (MigrationAtoms.CompoundCacheE == null) {
                    MigrationAtoms.CompoundCacheE = new Compound (MigrationAtoms.FormName, (Compound)Compound.nil);
                }
                typeValue = env
                    .lookupVariable (LispSymbols.AmpType)
                    .apply (
                        MigrationAtoms.CompoundCacheE,
                        null, globals
                    );
            } else {
                // AmpDot is applied to Item and the AmpId result for StringName of CompName, and
                // FetchType is applied to that form.
                typeValue = MUtils
                    .the_sexecuting (LispSymbols.FetchType, env.lookupVariable (LispSymbols.SymbolTable))
                    .apply (
                        env
                        .lookupVariable (LispSymbols.AmpDot)
                
                        .apply (
                            env
                            .lookupVariable (LispSymbols.Item)
                            .crossCons (
                                env
                                .lookupVariable (LispSymbols.AmpId)
                        
                                .apply (
                                    env
                                    .lookupVariable (LispSymbols.StringName)
                                    
                                    .apply (
                                        env
                                        .lookupVariable (LispSymbols.CompName)
                                        
                                        .crossAppend (Compound.nil),

                                        null, globals
                                    )
                                    .crossCons (
                                        Compound.nil
                                    ),
                                    null, globals
                                )
                                .crossCons (
                                    Compound.nil
                                )
                            ),
                            null, globals
                        )
                        .crossCons (
                            Compound.nil
                        ),
                        null, globals
                    );
            }
            ((Sexp)env.defineVariable (typeComponent, typeValue)).forceAllSolutions();
            // Stays FALSE unless the checks below show that TypeItem extends a form type, for
            // instance when TypeItem is not a user type or is unresolved.
            Flowable extendsForm = Globals.FALSE;
            // ClassifyTypeItem returns TRUE only for a VbUserType TypeItem.
            if (ClassifyTypeItem ( env, globals ).getHead() != (object)Globals.FALSE) {
                Flowable isResolved;
                // TypeItem is compared with a fresh UnresolvedType value; equality means
                // unresolved, so isResolved becomes FALSE.
                if (env
                    .lookupVariable (LispSymbols.Equal)
                    .apply (
                        env
                        .lookupVariable (LispSymbols.TypeItem)
                        
                        .crossCons (
                            env
                            .lookupVariable (LispSymbols.UnresolvedType)
                            .apply (
                                (Compound)Compound.nil,
                                null, globals
                            )
                            .crossCons (
                                Compound.nil
                            )
                        ),
                        null, globals
                    )
                    .getHead () != (object)Globals.FALSE) {
                    isResolved = Globals.FALSE;
                } else {
                    isResolved = Globals.TRUE;
                }
                if (isResolved.getHead () != (object)Globals.FALSE) {
                    // Or-chain over TypeExtends: the complete name of TypeItem is tested against
                    // LowerVbFormName, then via label 9 against LowerVbMdiFormName, then via label
                    // 8 against LowerVbUserControlName. It stops at the first constant that is not
                    // FALSE.
                    extendsForm = MUtils
                        .the_sexecuting (LispSymbols.TypeExtends, env.lookupVariable (LispSymbols.SymbolTable))
                        .apply (
                            MUtils
                            .the_sexecuting (LispSymbols.GetCompleteName, env.lookupVariable (LispSymbols.SymbolTable))
                            .apply (
                                env
                                .lookupVariable (LispSymbols.TypeItem)
                                .crossCons (Compound.nil),
                                null, globals
                            )
                            .crossCons (
                                MigrationAtoms.LowerVbFormName
                                .crossCons (Compound.nil)
                            ),
                            null, globals
                        )
                        .flatmap (
                            new GenericInternalFunction(this,9,new object[]{env,globals})
                        );
                }
            }
            // Even when TypeItem extends a form type, TypeComponent must itself be a user type;
            // otherwise the result is FALSE.
            if (extendsForm.getHead () != (object)Globals.FALSE) {
                return IsTypeComponentUserType ( env, globals ).getHead () == (object)Globals.FALSE ?
                    Globals.FALSE
                    :
                    env
                    .lookupVariable (LispSymbols.CheckIfThisIsAnEvent)
                    .apply (
                        env
                        .lookupVariable (LispSymbols.StringName)
                        .apply (
                            env
                            .lookupVariable (LispSymbols.EventName)
                            .crossAppend (Compound.nil),
                            null, globals
                        )
                        .crossCons (
                            env
                            .lookupVariable (LispSymbols.ArgsCount)
                            .crossCons (
                                env
                                .lookupVariable (LispSymbols.TypeComponent)
                                .crossCons (Compound.nil)
                            )
                        ),
                        null, globals
                    );
            } 
                // Reached whenever extendsForm is still FALSE.
                return Globals.FALSE;
        }
        /// <summary>
        /// Returns TRUE when TypeItem's head is a VbUserType; otherwise BindElse binds the value
        /// under Else and FALSE is returned. The exception is reached only if BindElse yields the
        /// empty stream.
        /// </summary>
        public Flowable ClassifyTypeItem (Environment env, Globals globals) {
            Sexp typeItem = env.lookupVariable (LispSymbols.TypeItem).getHead ();
            Flowable matches = null;
            if ((matches = MatchUserType ( typeItem, PairFrame.nil, env, globals )) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            if ((matches = BindElse ( typeItem, PairFrame.nil, env, globals )) != KStream.theEmptyStream) {
                return Globals.FALSE;
            } else {
                throw new OutOfTheLanguageException(MigrationAtoms.MatchCaseMarker);
            }
        }
        /// <summary>
        /// Catch-all case: binds the value to Else and returns the extended frame.
        /// </summary>
        public Flowable BindElse (Sexp expr, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding ( new Binding (LispSymbols.Else, expr) );
            return cframe;
        }
        /// <summary>
        /// Passes the frame through only when AMHelper.isType reports VbUserType for the value.
        /// </summary>
        public Flowable MatchUserType (Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!AMHelper.isType (LispSymbols.VbUserType, expr, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Label 9: symbolic values throw. FALSE leads to a test against LowerVbMdiFormName, whose
        /// result goes to label 8; any other constant is returned as true.
        /// </summary>
        public Flowable ReduceMdiFormCheck (Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg == (object)Globals.FALSE) {
                return MUtils
                    .the_sexecuting (LispSymbols.TypeExtends, env.lookupVariable (LispSymbols.SymbolTable))
                    .apply (
                        MUtils
                        .the_sexecuting (LispSymbols.GetCompleteName, env.lookupVariable (LispSymbols.SymbolTable))
                        .apply (
                            env
                            .lookupVariable (LispSymbols.TypeItem)
                            .crossCons (Compound.nil),
                            null, globals
                        )
                        .crossCons (
                            MigrationAtoms.LowerVbMdiFormName
                            .crossCons (Compound.nil)
                        ),
                        null, globals
                    )
                    .flatmap (
                        new GenericInternalFunction(this,8,new object[]{env,globals})
                    )
                ;
            }
            return arg;
        }
        /// <summary>
        /// Label 8: on FALSE, tests LowerVbUserControlName and finishes through label 7; a true
        /// constant passes through.
        /// </summary>
        public Flowable ReduceUserControlCheck (Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg == (object)Globals.FALSE) {
                return MUtils
                    .the_sexecuting (LispSymbols.TypeExtends, env.lookupVariable (LispSymbols.SymbolTable))
                    .apply (
                        MUtils
                        .the_sexecuting (LispSymbols.GetCompleteName, env.lookupVariable (LispSymbols.SymbolTable))
                        .apply (
                            env
                            .lookupVariable (LispSymbols.TypeItem)
                            .crossCons (Compound.nil),
                            null, globals
                        )
                        .crossCons (
                            MigrationAtoms.LowerVbUserControlName
                            .crossCons (Compound.nil)
                        ),
                        null, globals
                    )
                    .flatmap (
                        new GenericInternalFunction(this,7,new object[]{env,globals})
                    )
                ;
            }
            return arg;
        }
        /// <summary>
        /// Label 7: last step of the extends chain, returning the constant result after rejecting
        /// symbolic values.
        /// </summary>
        public Flowable ReduceFinalTruthValue (Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg == (object)Globals.FALSE) {
                return Globals.FALSE;
            } else {
                return arg;
            }
        }
        /// <summary>
        /// TRUE when TypeComponent's head is a VbUserType, FALSE otherwise; unlike
        /// ClassifyTypeItem, there is no exception path.
        /// </summary>
        public Flowable IsTypeComponentUserType (Environment env, Globals globals) {
            Sexp typeComponent = env.lookupVariable (LispSymbols.TypeComponent).getHead ();
            Flowable matches = null;
            if ((matches = MatchComponentUserType ( typeComponent, PairFrame.nil, env, globals )) != KStream.theEmptyStream) {
                return Globals.TRUE;
            } else {
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Same VbUserType test as MatchUserType, applied to TypeComponent.
        /// </summary>
        public Flowable MatchComponentUserType (Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!AMHelper.isType (LispSymbols.VbUserType, expr, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Label 6: FALSE from the FormName comparison triggers the MdiFormName comparison,
        /// finished by label 5.
        /// </summary>
        public Flowable ReduceFormCheck (Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg == (object)Globals.FALSE) {
                return env
                    .lookupVariable (LispSymbols.Equal)
                    .apply (
                        env
                        .lookupVariable (LispSymbols.StringName)
                        
                        .apply (
                            env
                            .lookupVariable (LispSymbols.CompName)
                            
                            .crossAppend (Compound.nil),

                            null, globals
                        )
                        .crossCons (
                            MigrationAtoms.MdiFormName
                            .crossCons (Compound.nil)
                        ),
                        null, globals
                    )
                    .flatmap (
                        new GenericInternalFunction(this,5,new object[]{env,globals})
                    )
                ;
            }
            return arg;
        }
        /// <summary>
        /// Label 5: final reduction of the MdiFormName comparison for EvalSetForm.
        /// </summary>
        public Flowable ReduceFormTruthValue (Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg == (object)Globals.FALSE) {
                return Globals.FALSE;
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Derives ModuleName, and possibly a new TypeItem, from TypeItem's head. An AmpType form
        /// with one argument sets ModuleName to that argument, bound as TypeKey. A FunType form
        /// whose first argument is such an AmpType form and whose second is a SegmentAtom goes
        /// through EvalAssignment. Any other value sets ModuleName to TypeItem itself. Only the
        /// first frame from each matcher is used.
        /// </summary>
        public Flowable EvalBeginForm (Environment env, Globals globals) {
            Sexp typeItem = env.lookupVariable (LispSymbols.TypeItem).getHead ();
            Flowable matches = null;
            Frame frame = PairFrame.nil;
            // The matched frame is adjoined so that TypeKey can be looked up in the new
            // environment.
            if ((matches = MatchSymbolFunctor ( typeItem, frame, env, globals )) != KStream.theEmptyStream) {
                env = env.adjoin ((Frame)matches.getHead());
                return env.setVariable (LispSymbols.ModuleName, env.lookupVariable (LispSymbols.TypeKey));
            }
            if ((matches = MatchSetFunctor ( typeItem, frame, env, globals )) != KStream.theEmptyStream) {
                env = env.adjoin ((Frame)matches.getHead());
                return EvalAssignment ( env, globals );
            } else {
                // No pattern matched, so ModuleName takes TypeItem's own value.
                matches = PairFrame.nil;
                env = env.adjoin ((Frame)matches.getHead());
                return env.setVariable (LispSymbols.ModuleName, env.lookupVariable (LispSymbols.TypeItem));
            }
        }
        /// <summary>
        /// Rewrites TypeItem as AmpType applied to TypeKey, forcing that set so it takes effect
        /// before ModuleName is set to TypeKey.
        /// </summary>
        public Flowable EvalAssignment (Environment env, Globals globals) {
            env.setVariable (LispSymbols.TypeItem,
                env
                .lookupVariable (LispSymbols.AmpType)
                .apply (
                    env
                    .lookupVariable (LispSymbols.TypeKey)
                    .crossCons (Compound.nil),
                    null, globals
                )
            ).forceAllSolutions();
            return env.setVariable (LispSymbols.ModuleName,
                env
                .lookupVariable (LispSymbols.TypeKey)
            );
        }
        /// <summary>
        /// Accepts a FunType form and matches its arguments in EvalSetArgs.
        /// </summary>
        public Flowable MatchSetFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.FunType)) != null) {
                return EvalSetArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first FunType argument must be an AmpType form with one argument, bound to TypeKey;
        /// for each such frame, label 4 requires exactly one more argument.
        /// </summary>
        public Flowable EvalSetArgs (Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable matches = MatchNamedFunctor ( exp.car, cframe, env, globals );
                EvalClosure self = this;
                int closureid=4;
                object []state=new object[]{exp.cdr,env,globals};
                return matches.flatmap ( new GenericInternalFunction(self, closureid, state) );
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one argument may follow the AmpType form.
        /// </summary>
        public Flowable EvalSetArg (Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return EvalSegmentArg ( exp.car, cframe, env, globals );
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The second FunType argument must be a SegmentAtom; its value list is rebound whole under
        /// Rest.
        /// </summary>
        public Flowable EvalSegmentArg (Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom) {
                return ScanSegmentValue (((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ScanSegmentValue (Compound exp, Frame cframe, Environment env, Globals globals) {
            return WrapSegment ( exp, exp, cframe, env, globals );
        }
        /// <summary>
        /// Binds Rest to a new SegmentAtom running from exp to the end of the list; iseg is not
        /// used, and this step never fails.
        /// </summary>
        public Flowable WrapSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding ( new Binding (LispSymbols.Rest, new SegmentAtom (exp, (Compound)Compound.nil)) );
        }
        /// <summary>
        /// Requires an AmpType form; its single argument becomes TypeKey.
        /// </summary>
        public Flowable MatchNamedFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AmpType)) != null) {
                return BindSymbolArg(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindSymbolArg (Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding ( new Binding (LispSymbols.TypeKey, exp.car) );
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same check as MatchNamedFunctor, used directly on TypeItem by EvalBeginForm.
        /// </summary>
        public Flowable MatchSymbolFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AmpType)) != null) {
                return BindSymbolArgAlt(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindSymbolArgAlt (Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding ( new Binding (LispSymbols.TypeKey, exp.car) );
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Pattern for closureid 1: like closureid 3, except that the first argument must be a bare
        /// StringAtom with no AmpId wrapper, and no FunctionRef is bound. Exactly one more argument
        /// follows and is bound to ArgsCount through label 2.
        /// </summary>
        public Flowable EvalPairSequence (Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil) {
                Flowable matches = EvalSequenceStringAtom ( exp.car, frame, env, globals );
                EvalClosure self = this;
                int closureid=2;
                object []state=new object[]{exp.cdr,env,globals};
                return matches.flatmap ( new GenericInternalFunction(self, closureid, state) );
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindValueArg (Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding ( new Binding (LispSymbols.ArgsCount, exp.car) );
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only a StringAtom is accepted; its character list is split at an underscore.
        /// </summary>
        public Flowable EvalSequenceStringAtom (Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is StringAtom) {
                return ScanSequenceCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ScanSequenceCharList (Compound exp, Frame cframe, Environment env, Globals globals) {
            return ScanSequenceSegment ( exp, exp, cframe, env, globals );
        }
        /// <summary>
        /// Same underscore search as ScanSegment; label 1 resumes one character past a successful
        /// underscore with the unextended startFrame.
        /// </summary>
        public Flowable ScanSequenceSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable matches = null;
            SegmentAtom segment = new SegmentAtom (iseg, exp);
            cframe = cframe.addBinding ( new Binding (LispSymbols.CompName, segment) );
            while (exp != Compound.nil) {
                if ((matches = SkipSequenceMarker ( exp, cframe, env, globals )) != KStream.theEmptyStream) {
                    Flowable pending = matches;
                    EvalClosure self = this;
                    int closureid=1;
                    object []state=new object[]{exp,iseg,startFrame,env,globals};
                    return pending.interleave ( new GenericPromise(self, closureid, state) );
                }
                exp = exp.cdr;
                segment.setEnd ( exp );
            } 
            return SkipSequenceMarker ( exp, cframe, env, globals );
        }
        /// <summary>
        /// Same as SkipLeadingMarker: skip one underscore, then scan the rest as EventName.
        /// </summary>
        public Flowable SkipSequenceMarker (Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.car.equalp (MigrationAtoms.CharUnderscore)) {
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return ScanSequenceBindings ( exp, exp, cframe, env, globals );
        }
        /// <summary>
        /// Same EventName scan as ScanBoundSegment, continued through label 0 when a character test
        /// yields several frames.
        /// </summary>
        public Flowable ScanSequenceBindings (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable matches = null;
            Frame itemFrame = cframe;
            SegmentAtom segment = new SegmentAtom (iseg, exp);
            cframe = cframe.addBinding ( new Binding (LispSymbols.EventName, segment) );
            while (exp != Compound.nil) {
                if ((matches = TestSequenceItem ( exp.car, itemFrame, env, globals )) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if (matches.isSingletonStream()) {
                        itemFrame = (Frame)matches.getHead();
                    } else {
                        Flowable pending = matches;
                        EvalClosure self = this;
                        int closureid=0;
                        object []state=new object[]{exp,iseg,env,globals};
                        return pending.flatmap ( new GenericInternalFunction(self, closureid, state) );
                    }
                } else {
                    return ExpectSequenceEnd ( exp, cframe, env, globals );
                }
                segment.setEnd ( exp );
            } 
            return ExpectSequenceEnd ( exp, cframe, env, globals );
        }
        /// <summary>
        /// An underscore fails; any other character passes the frame through.
        /// </summary>
        public Flowable TestSequenceItem (Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (MatchSequenceMarker ( exp, cframe, env, globals ) != KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            } else
                return cframe;
        }
        /// <summary>
        /// Succeeds only at the end of the list.
        /// </summary>
        public Flowable ExpectSequenceEnd (Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the frame through only for the underscore character.
        /// </summary>
        public Flowable MatchSequenceMarker (Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp (MigrationAtoms.CharUnderscore)) {
                return KStream.theEmptyStream;
            } else
                return cframe;
        }
        /// <summary>
        /// Body for closureid 1: calls CheckIfThisIsAnEvent with StringName of EventName, ArgsCount
        /// and the type that FetchType returns for AmpId of StringName of CompName. Unlike
        /// EvalAlternative, there is no form-name special case and no IsWithEventsField check.
        /// </summary>
        public Flowable EvalFinalSequence (Environment env, Globals globals) {
            return env
                .lookupVariable (LispSymbols.CheckIfThisIsAnEvent)
                .apply (
                    env
                    .lookupVariable (LispSymbols.StringName)
                    .apply (
                        env
                        .lookupVariable (LispSymbols.EventName)
                        .crossAppend (Compound.nil),
                        null, globals
                    )
                    .crossCons (
                        env
                        .lookupVariable (LispSymbols.ArgsCount)
                        .crossCons (
                            MUtils
                            .the_sexecuting (LispSymbols.FetchType, env.lookupVariable (LispSymbols.SymbolTable))
                            .apply (
                                env
                                .lookupVariable (LispSymbols.AmpId)
                        
                                .apply (
                                    env
                                    .lookupVariable (LispSymbols.StringName)
                                    
                                    .apply (
                                        env
                                        .lookupVariable (LispSymbols.CompName)
                                        
                                        .crossAppend (Compound.nil),

                                        null, globals
                                    )
                                    .crossCons (
                                        Compound.nil
                                    ),
                                    null, globals
                                )
                                .crossCons (
                                    Compound.nil
                                ),
                                null, globals
                            )
                            .crossCons (
                                Compound.nil
                            )
                        )
                    ),
                    null, globals
                );
        }
        /// <summary>
        /// Pattern for closureid 0: exactly three arguments, bound in order to EventName, ArgsCount
        /// and TypeKey. For example (e 2 t) gives EventName = e, ArgsCount = 2 and TypeKey = t. Any
        /// other length fails, and the last cdr step leaves exp nil unused.
        /// </summary>
        public Flowable BuildTripleFrame (Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 3) {
                frame = frame.addBinding ( new Binding (LispSymbols.EventName, exp.car) );
                exp = exp.cdr;
                frame = frame.addBinding ( new Binding (LispSymbols.ArgsCount, exp.car) );
                exp = exp.cdr;
                frame = frame.addBinding ( new Binding (LispSymbols.TypeKey, exp.car) );
                exp = exp.cdr;
                return frame;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 0: calls DoYouHaveThisEvent with TypeKey, EventName and ArgsCount, in
        /// that order, which differs from the order in which they were bound.
        /// </summary>
        public Flowable EvalPairList (Environment env, Globals globals) {
            return env
                .lookupVariable (LispSymbols.DoYouHaveThisEvent)
                .apply (
                    env
                    .lookupVariable (LispSymbols.TypeKey)
                    .crossCons (
                        env
                        .lookupVariable (LispSymbols.EventName)
                        .crossCons (
                            env
                            .lookupVariable (LispSymbols.ArgsCount)
                            .crossCons (
                                Compound.nil
                            )
                        )
                    ),
                    null, globals
                );
        }
        /// <summary>
        /// Continuation dispatcher: every GenericInternalFunction or GenericPromise created in this
        /// class calls back here with its label, its captured state array and, for flatmap
        /// continuations, the current solution as arg. Each case must cast the state entries in
        /// exactly the order its creator stored them. Labels 20, 13 and 3 adjoin arg's head frame
        /// to this closure's own env field, not to an environment from state. Labels 17, 11 and 1
        /// ignore arg and advance the stored cursor themselves.
        /// </summary>
        public override Flowable call (int label, object[] state, Sexp arg) {
            Flowable result=null;
            switch ( label ) {
            // The static InternalFunction.addjoinresult is written here and read in the very next
            // statement to pass the adjoined environment to the body.
            case 20: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = EvalConditional ( InternalFunction.addjoinresult, (Globals)state[0] ); break;
            // Labels 19, 12 and 2 bind the final argument for their patterns on each frame passed
            // in as arg.
            case 19: result = BindSingleItem ( (Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2] ); break;
            case 18: result = BindExpression ( (Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2] ); break;
            // Promise from ScanSegment: resumes one character past the stored cursor, with the
            // original segment start and startFrame.
            case 17: result = ScanSegment ( ((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4] ); break;
            case 16: result = ScanBoundSegment ( (Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3] ); break;
            // Labels 15, 14, 9, 8, 7, 6 and 5 are the or-chain reducers; each receives the
            // previous comparison's result as arg.
            case 15: result = ReduceTruthValue ( arg, (Environment)state[0], (Globals)state[1] ); break;
            case 14: result = ReduceTruthValueSimple ( arg, (Environment)state[0], (Globals)state[1] ); break;
            case 13: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = EvalDefineForm ( InternalFunction.addjoinresult, (Globals)state[0] ); break;
            case 12: result = BindFirstValue ( (Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2] ); break;
            case 11: result = ScanLetSegment ( ((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4] ); break;
            case 10: result = ScanLetBindings ( (Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3] ); break;
            case 9: result = ReduceMdiFormCheck ( arg, (Environment)state[0], (Globals)state[1] ); break;
            case 8: result = ReduceUserControlCheck ( arg, (Environment)state[0], (Globals)state[1] ); break;
            case 7: result = ReduceFinalTruthValue ( arg, (Environment)state[0], (Globals)state[1] ); break;
            case 6: result = ReduceFormCheck ( arg, (Environment)state[0], (Globals)state[1] ); break;
            case 5: result = ReduceFormTruthValue ( arg, (Environment)state[0], (Globals)state[1] ); break;
            case 4: result = EvalSetArg ( (Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2] ); break;
            case 3: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = EvalFinalSequence ( InternalFunction.addjoinresult, (Globals)state[0] ); break;
            case 2: result = BindValueArg ( (Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2] ); break;
            case 1: result = ScanSequenceSegment ( ((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4] ); break;
            case 0: result = ScanSequenceBindings ( (Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3] ); break;
            }
            return result;
        }
        /// <summary>
        /// Pattern selector read by apply (0 to 3) and kept by getcopy; method locals with the same
        /// name shadow it.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment goes to the base ClosureAtom and is what apply and call read as env;
        /// globals is accepted but not stored.
        /// </summary>
        public EvalClosure(int cid,Environment env,Globals globals) : base(env) {
            closureid=cid;
        }
        /// <summary>
        /// Matches args with the pattern that closureid selects and evaluates its body. When exp is
        /// not LispSymbols.CallXOperator, only the first matching frame is adjoined to env and the
        /// body's result is returned. When it is, every frame goes through flatmap with the body's
        /// label. If nothing matched, CallXOperator mode returns the empty stream, a SymbolAtom exp
        /// is returned as the result, and any other exp throws OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable bindings=null;
            bool matched=false;
            object[] state=null;
            switch (closureid) {
            // closureid 3: AmpId-wrapped string split plus one argument; the body is
            // EvalConditional, or label 20 for all solutions.
            case 3:
                bindings = EvalSequence ( args, env, globals );
                matched = (bindings != KStream.theEmptyStream);
                if (matched) {
                    // A reference comparison with the operator symbol chooses between
                    // first-solution and all-solutions evaluation.
                    matched = (exp != LispSymbols.CallXOperator);
                    if (matched) {
                        result = EvalConditional ( this.env.adjoin ( (Frame)bindings.getHead() ), globals );
                    } else {
                        // The state holds only globals; case 20 in call takes the environment from
                        // this closure.
                        Flowable retargexp=bindings;
                        EvalClosure self=this;
                        int label=20;
                        state=new object[]{globals};
                        result = retargexp.flatmap ( new GenericInternalFunction(self, label, state) );
                    }
                } break;
            // closureid 2: AmpDot form plus one argument; the body is EvalDefineForm, or label 13
            // for all solutions.
            case 2:
                bindings = EvalLetBindings ( args, env, globals );
                matched = (bindings != KStream.theEmptyStream);
                if (matched) {
                    matched = (exp != LispSymbols.CallXOperator);
                    if (matched) {
                        result = EvalDefineForm ( env.adjoin ( (Frame)bindings.getHead() ), globals );
                    } else {
                        Flowable retargexp=bindings;
                        EvalClosure self=this;
                        int label=13;
                        state=new object[]{globals};
                        result = retargexp.flatmap ( new GenericInternalFunction(self, label, state) );
                    }
                } break;
            // closureid 1: bare string plus one argument; the body is EvalFinalSequence, or label
            // 3 for all solutions.
            case 1:
                bindings = EvalPairSequence ( args, env, globals );
                matched = (bindings != KStream.theEmptyStream);
                if (matched) {
                    matched = (exp != LispSymbols.CallXOperator);
                    if (matched) {
                        result = EvalFinalSequence ( env.adjoin ( (Frame)bindings.getHead() ), globals );
                    } else {
                        Flowable retargexp=bindings;
                        EvalClosure self=this;
                        int label=3;
                        state=new object[]{globals};
                        result = retargexp.flatmap ( new GenericInternalFunction(self, label, state) );
                    }
                } break;
            // closureid 0: three positional arguments. There is no CallXOperator branch, so the
            // body runs on the first frame whatever exp is.
            case 0:
                bindings = BuildTripleFrame ( args, env, globals );
                matched = (bindings != KStream.theEmptyStream);
                if (matched) {
                    result = EvalPairList ( env.adjoin ( (Frame)bindings.getHead() ), globals );
                } break;
            }
            // Shared fallback, recomputed from bindings so that it covers every case above; it
            // changes result only when the pattern failed.
            matched = (bindings != KStream.theEmptyStream);
            if (!matched) {
                matched = (exp != LispSymbols.CallXOperator);
                if (!matched) {
                    result = KStream.theEmptyStream;
                } else {
                    // A symbol exp is returned unchanged as the value of the failed call.
                    matched = (exp is SymbolAtom);
                    if (matched) {
                        result=exp;
                    } else {
                        // A failed match with a non-symbol exp outside CallXOperator mode is
                        // rejected with exp as the exception's argument.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            } return result;
        }
        /// <summary>
        /// Copies keep the pattern selector but take the given environment; globals is passed as
        /// null, which the constructor ignores.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new EvalClosure(closureid,env,null);
        }
    }}

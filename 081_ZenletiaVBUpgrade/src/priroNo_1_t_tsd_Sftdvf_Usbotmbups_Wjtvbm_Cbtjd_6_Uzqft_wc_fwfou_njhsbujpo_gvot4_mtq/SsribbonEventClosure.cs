/*
 * Matches expressions from an event-migration rule set and rewrites them. It is a closure whose
 * closureid picks one of four entry points in apply: a radio-button group query, a check on one
 * group, rewriting of a Sub declaration named component_event, and reduction of a type expression.
 * Each Match/Bind method returns either a Frame of new bindings or KStream.theEmptyStream on
 * failure. Steps that can give several solutions chain through flatmap or interleave, using
 * GenericInternalFunction or GenericPromise objects that call back into call() by a numeric label.
 * After a match, the frame is adjoined to the closure's environment, and the body methods read and
 * define variables there, so later steps depend on definitions made by earlier ones.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// Closure atom of the rule runtime. The environment given to the base constructor is the one
    /// apply extends with match frames. closureid selects the behaviour; RadioButtonQuery creates
    /// instances with id 1, and getcopy copies an instance keeping its id.
    /// </summary>
    [System.Serializable()]
    public class SsribbonEventClosure : ClosureAtom {
        
        /// <summary>
        /// Entry-point selector read by apply: 0 radio-button query, 1 group check, 2 Sub
        /// declaration migration, 3 type reduction. Any other value leaves bindings null in apply,
        /// so no branch and no fallback runs and null is returned.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Stores the selector and hands env to ClosureAtom; globals is not kept, which is why
        /// getcopy can pass null for it.
        /// </summary>
        public SsribbonEventClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Matches the argument list against the pattern chosen by closureid. On success it runs
        /// the matching body in this closure's environment, extended with the first binding frame.
        /// exp is the calling expression: it decides what happens when the match fails, and for
        /// case 2 it decides whether every solution or only the first is migrated.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable bindings = null;
            switch (this.closureid) {
                case 0:
                    bindings = this.BindRadioButtonQueryArgs(args, env, globals);
                    // A Frame returned by a Bind method also serves as a one-solution stream, so
                    // its head is the frame itself, cast back to Frame and adjoined.
                    if ((object)bindings != (object)KStream.theEmptyStream) {
                        result = this.RadioButtonQuery(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    }
                    break;
                case 1:
                    bindings = this.BindGroupArgs(args, env, globals);
                    if ((object)bindings != (object)KStream.theEmptyStream) {
                        result = this.CheckGroup(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    }
                    break;
                case 2:
                    bindings = this.BindSubDeclArgs(args, env, globals);
                    if ((object)bindings != (object)KStream.theEmptyStream) {
                        // Outside a Callxoperator call only the first binding frame is migrated.
                        // With Callxoperator, each frame of the stream goes through
                        // MigrateEventSub by way of the label 5 continuation in call().
                        if ((object)exp != (object)MigrationSymbols.Callxoperator) {
                            result = this.MigrateEventSub(env.adjoin((Frame)(object)bindings.getHead()), globals);
                        } else {
                            result = bindings.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 5, new object[] { globals }));
                        }
                    }
                    break;
                case 3:
                    bindings = this.BindTheTypeArgs(args, env, globals);
                    if ((object)bindings != (object)KStream.theEmptyStream) {
                        result = this.TheTypeBody(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    }
                    break;
            }
            // Fallback when the pattern did not match. A Callxoperator call yields the empty
            // stream, so the caller sees no solution. A symbol expression is returned unchanged,
            // and anything else is rejected with OutOfTheLanguageException carrying exp.
            if ((object)bindings == (object)KStream.theEmptyStream) {
                if ((object)exp == (object)MigrationSymbols.Callxoperator) {
                    result = KStream.theEmptyStream;
                } else if ((object)exp is SymbolAtom) {
                    result = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Rebinds the closure to another environment while keeping closureid; globals is passed as
        /// null because the constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SsribbonEventClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// Resumes a deferred step for the GenericInternalFunction and GenericPromise objects this
        /// class creates. label names the creating site, and state holds that site's captured
        /// values in creation order, so the two must change together: 7 MatchTypeDot, 6
        /// MatchNestedTypeDot, 5 apply case 2, 4 MatchSubDeclArgs, 3 MatchSubDeclTail, 2
        /// MatchMethodName, 1 MatchCompNameSegment, 0 MatchEventNameSegment. arg is the solution
        /// being extended, cast to Frame for most labels.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label) {
                case 7:
                    result = this.BindTypeDot((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 6:
                    result = this.BindNestedTypeDot((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 5:
                    // The adjoined environment is stored in the static
                    // InternalFunction.addjoinresult before MigrateEventSub runs on it; state[0]
                    // holds the Globals captured in apply.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = this.MigrateEventSub(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 4:
                    result = this.MatchSubDeclTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                    result = this.BindHandlesName((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    result = this.BindMethodName((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    // Restarts the component-name scan one element past the underscore that just
                    // matched. It starts from the frame saved before CompName was bound, so later
                    // split points are produced lazily.
                    result = this.MatchCompNameSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 0:
                    // state[0] is the list already advanced past the current character, so the
                    // event-name scan continues from the next character, with the new solution as
                    // the frame.
                    result = this.MatchEventNameSegment((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Accepts exactly one argument and binds it as TheType; an empty list or more than one
        /// argument fails with the empty stream.
        /// </summary>
        public Flowable BindTheTypeArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                frame = frame.addBinding(new Binding(MigrationSymbols.TheType, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable TheTypeBody(Environment env, Globals globals)
        {
            return this.ReduceTheType(env, globals);
        }
        
        /// <summary>
        /// Tries four type shapes in a fixed order and returns at the first match. (AmpType
        /// ControlArrayKey (AmpType X)) and (AmpType X) return X as bound to SymbolT. (AmpType
        /// ControlArrayKey (AmpTypeDot ...)) and (AmpTypeDot ...) reduce the AmpTypeDot expression
        /// through Reduce and Name. Any other shape returns Compound.nil. Example: for (AmpType
        /// ControlArrayKey (AmpType Foo)) the first matcher binds SymbolT to Foo, and Foo is
        /// returned.
        /// </summary>
        public Flowable ReduceTheType(Environment env, Globals globals)
        {
            // TheType is the single argument bound by BindTheTypeArgs; every matcher below starts
            // from a fresh empty frame.
            Sexp theType = env.lookupVariable(MigrationSymbols.TheType).getHead();
            Frame emptyFrame = PairFrame.nil;
            Flowable bindings;
            if ((object)(bindings = this.MatchArrayAmpTypeSymbol(theType, emptyFrame, env, globals)) != (object)KStream.theEmptyStream) {
                // The successful matcher's frame is adjoined so that the lookup right after it
                // sees the new bindings.
                env = env.adjoin((Frame)(object)bindings.getHead());
                return env.lookupVariable(MigrationSymbols.SymbolT);
            }
            if ((object)(bindings = this.MatchArrayAmpTypeDot(theType, emptyFrame, env, globals)) != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object)bindings.getHead());
                // the_sexecuting is called with Reduce and the bound TheTypeDot, the object it
                // yields is applied with no arguments, and that result is passed with Name to
                // the_sexecuting again, whose value is returned. The plain AmpTypeDot case below
                // does the same.
                return MUtils.the_sexecuting(MigrationSymbols.Name, MUtils.the_sexecuting(MigrationSymbols.Reduce, env.lookupVariable(MigrationSymbols.TheTypeDot)).apply((Compound)Compound.nil, (Flowable)null, globals));
            }
            if ((object)(bindings = this.MatchTypeDot(theType, emptyFrame, env, globals)) != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object)bindings.getHead());
                return MUtils.the_sexecuting(MigrationSymbols.Name, MUtils.the_sexecuting(MigrationSymbols.Reduce, env.lookupVariable(MigrationSymbols.TheTypeDot)).apply((Compound)Compound.nil, (Flowable)null, globals));
            }
            if ((object)(bindings = this.MatchAmpTypeSymbol(theType, emptyFrame, env, globals)) != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object)bindings.getHead());
                return env.lookupVariable(MigrationSymbols.SymbolT);
            }
            // No shape matched: nil is returned rather than an error being raised.
            return Compound.nil;
        }
        
        /// <summary>
        /// Matches (AmpType X). A null result from wfeFunctorCheckExpression means the functor did
        /// not match; otherwise the cdr of the compound it returns is used as the argument list.
        /// </summary>
        public Flowable MatchAmpTypeSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.AmpType)) != null) {
                return this.MatchAmpTypeSymbolArgs(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Exactly one argument, bound to SymbolT; (AmpType A B) fails here.
        /// </summary>
        public Flowable MatchAmpTypeSymbolArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.SymbolT, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds Rest to all arguments of an AmpTypeDot expression, then binds TheTypeDot through
        /// the label 7 continuation. The exp captured for that continuation is the whole original
        /// expression, because MatchAmpTypeDot reassigns only its own parameter.
        /// </summary>
        public Flowable MatchTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable bindings = this.MatchAmpTypeDot(exp, cframe, env, globals);
            return bindings.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 7, new object[] { exp, env, globals }));
        }
        
        public Flowable BindTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.TheTypeDot, (Flowable)exp));
            return cframe;
        }
        
        /// <summary>
        /// Matches any AmpTypeDot expression, whatever its arguments.
        /// </summary>
        public Flowable MatchAmpTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.AmpTypeDot)) != null) {
                return this.MatchAmpTypeDotArgs(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchAmpTypeDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindTypeDotRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Rest is a SegmentAtom from the first argument to the end of the list, so any number of
        /// arguments, including none, is accepted.
        /// </summary>
        public Flowable BindTypeDotRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MigrationSymbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Shares the AmpType functor with MatchAmpTypeSymbol and MatchArrayAmpTypeSymbol; the
        /// shapes differ only in their argument checks.
        /// </summary>
        public Flowable MatchArrayAmpTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.AmpType)) != null) {
                return this.MatchArrayAmpTypeDotArgs(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The argument list must be ControlArrayKey (compared with equalp) followed by exactly one
        /// more element, and that element must be an AmpTypeDot expression. Example: (AmpType
        /// ControlArrayKey (AmpTypeDot A B)) binds Rest to A B and TheTypeDot to (AmpTypeDot A B).
        /// </summary>
        public Flowable MatchArrayAmpTypeDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((Sexp)ControlEventAtoms.ControlArrayKey)) {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil) {
                return KStream.theEmptyStream;
            }
            return this.MatchNestedTypeDot(exp.car, cframe, env, globals);
        }
        
        /// <summary>
        /// Nested counterpart of MatchTypeDot, resumed through label 6. It binds the same Rest and
        /// TheTypeDot names, so ReduceTheType reads both shapes the same way.
        /// </summary>
        public Flowable MatchNestedTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable bindings = this.MatchNestedAmpTypeDot(exp, cframe, env, globals);
            return bindings.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 6, new object[] { exp, env, globals }));
        }
        
        public Flowable BindNestedTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.TheTypeDot, (Flowable)exp));
            return cframe;
        }
        
        public Flowable MatchNestedAmpTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.AmpTypeDot)) != null) {
                return this.MatchNestedAmpTypeDotArgs(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchNestedAmpTypeDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindNestedTypeDotRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same whole-list Rest segment as BindTypeDotRest, for the nested expression.
        /// </summary>
        public Flowable BindNestedTypeDotRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MigrationSymbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        public Flowable MatchArrayAmpTypeSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.AmpType)) != null) {
                return this.MatchArrayAmpTypeSymbolArgs(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same ControlArrayKey-plus-one-element test as MatchArrayAmpTypeDotArgs, but here the
        /// element must be an AmpType expression.
        /// </summary>
        public Flowable MatchArrayAmpTypeSymbolArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((Sexp)ControlEventAtoms.ControlArrayKey)) {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil) {
                return KStream.theEmptyStream;
            }
            return this.MatchNestedAmpTypeSymbol(exp.car, cframe, env, globals);
        }
        
        public Flowable MatchNestedAmpTypeSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.AmpType)) != null) {
                return this.MatchNestedAmpTypeSymbolArgs(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Inner (AmpType X) of the array form: exactly one argument, bound to SymbolT.
        /// </summary>
        public Flowable MatchNestedAmpTypeSymbolArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.SymbolT, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts exactly one argument, which must be a seven-part Sub declaration: (KwVbSubDecl
        /// modifiers type methodName args imps (KwSeq statements...) handlesName). The parts are
        /// matched in order across MatchSubDeclArgs, MatchMethodName, MatchSubDeclTail, MatchBody
        /// and BindHandlesName. A missing or extra part yields the empty stream.
        /// </summary>
        public Flowable BindSubDeclArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                return this.MatchSubDecl(exp.car, frame, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchSubDecl(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.KwVbSubDecl)) != null) {
                return this.MatchSubDeclArgs(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds Modifiers and Type from the first two parts and matches the third as the method
        /// name. The remaining parts are passed to MatchSubDeclTail through label 4, once for each
        /// name solution.
        /// </summary>
        public Flowable MatchSubDeclArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Modifiers, (Flowable)exp.car));
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Type, (Flowable)exp.car));
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil) {
                return KStream.theEmptyStream;
            }
            Flowable bindings = this.MatchMethodName(exp.car, cframe, env, globals);
            return bindings.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 4, new object[] { exp.cdr, env, globals }));
        }
        
        /// <summary>
        /// Binds Args and Imps, requires the sixth part to be a KwSeq body, and passes what follows
        /// to BindHandlesName through label 3.
        /// </summary>
        public Flowable MatchSubDeclTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Args, (Flowable)exp.car));
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Imps, (Flowable)exp.car));
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil) {
                return KStream.theEmptyStream;
            }
            Flowable bindings = this.MatchBody(exp.car, cframe, env, globals);
            return bindings.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 3, new object[] { exp.cdr, env, globals }));
        }
        
        /// <summary>
        /// The handles part must close the declaration: exactly one element may remain, and it is
        /// bound to HandlesName.
        /// </summary>
        public Flowable BindHandlesName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.HandlesName, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches (KwSeq s1 s2 ...) and binds Body to the segment of its statements, so that
        /// MigrateEventSub can splice them after the statements it prepends.
        /// </summary>
        public Flowable MatchBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.KwSeq)) != null) {
                return this.MatchBodyArgs(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchBodyArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindBodySegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The segment runs from the first statement to the end of the list, so an empty KwSeq
        /// gives an empty Body.
        /// </summary>
        public Flowable BindBodySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MigrationSymbols.Body, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Splits a string method name into CompName and EventName. For each split found, label 2
        /// binds MethodName to the original string atom.
        /// </summary>
        public Flowable MatchMethodName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable bindings = this.MatchMethodNameString(exp, cframe, env, globals);
            return bindings.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, new object[] { exp, env, globals }));
        }
        
        public Flowable BindMethodName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.MethodName, (Flowable)exp));
            return cframe;
        }
        
        /// <summary>
        /// Only a StringAtom qualifies, and its characters are matched as a list; a symbol or any
        /// other atom fails.
        /// </summary>
        public Flowable MatchMethodNameString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp is StringAtom) {
                return this.MatchMethodNameChars(((StringAtom)(object)exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchMethodNameChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchCompNameSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Scans for an underscore that splits the name into CompName before it and EventName after
        /// it; EventName must contain no underscore. Example: for Option1_Click the scan passes O
        /// through 1 without a match. At the underscore, Click reaches the end, giving
        /// CompName=Option1 and EventName=Click. For a_b_c the first underscore fails because b_c
        /// still holds an underscore, and the second underscore gives a_b and c. A name with no
        /// underscore yields the empty stream.
        /// </summary>
        public Flowable MatchCompNameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            // CompName is bound to this SegmentAtom object up front. setEnd then moves its end as
            // the scan advances, and the frame sees the change because it holds the same object.
            SegmentAtom compName = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(MigrationSymbols.CompName, (Flowable)compName));
            while ((object)exp != (object)Compound.nil) {
                Flowable bindings = this.MatchUnderscoreAndEvent(exp, cframe, env, globals);
                if ((object)bindings != (object)KStream.theEmptyStream) {
                    // The split just found comes first. The promise resumes the scan past this
                    // underscore from startFrame, which lacks the CompName binding, and interleave
                    // merges in any later solutions.
                    return bindings.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 1, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                compName.setEnd(exp);
            }
            // Reached with exp at the end of the list, where MatchUnderscoreAndEvent fails on the
            // empty list, so running off the loop yields the empty stream.
            return this.MatchUnderscoreAndEvent(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The current character must equal UnderscoreChar; the rest of the list is then matched as
        /// the event name. A trailing underscore leaves an empty EventName, which still matches.
        /// </summary>
        public Flowable MatchUnderscoreAndEvent(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((Sexp)ControlEventAtoms.UnderscoreChar)) {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            return this.MatchEventNameSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds EventName to a segment starting at iseg that grows while each character is not an
        /// underscore. An underscore stops the scan with a non-empty rest, so MatchEnd fails;
        /// reaching the end succeeds with the frame holding EventName. charFrame follows the
        /// per-character matches, while cframe keeps the EventName binding.
        /// </summary>
        public Flowable MatchEventNameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame charFrame = cframe;
            SegmentAtom eventName = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(MigrationSymbols.EventName, (Flowable)eventName));
            while ((object)exp != (object)Compound.nil) {
                Flowable bindings = this.MatchNonUnderscore(exp.car, charFrame, env, globals);
                if ((object)bindings == (object)KStream.theEmptyStream) {
                    return this.MatchEnd(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                // A stream of several solutions is continued per solution through label 0 from the
                // next character. A single solution becomes the new charFrame, and the segment is
                // extended.
                if (!bindings.isSingletonStream()) {
                    return bindings.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { exp, iseg, env, globals }));
                }
                charFrame = (Frame)(object)bindings.getHead();
                eventName.setEnd(exp);
            }
            return this.MatchEnd(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Inverts MatchUnderscore: returns the unchanged frame for any other character, and the
        /// empty stream for the underscore.
        /// </summary>
        public Flowable MatchNonUnderscore(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)this.MatchUnderscore(exp, cframe, env, globals) == (object)KStream.theEmptyStream) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only when the list is exhausted.
        /// </summary>
        public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchUnderscore(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp((Sexp)ControlEventAtoms.UnderscoreChar)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Rewrites a matched Sub declaration using the bound CompName, Modifiers, Type,
        /// MethodName, Args, Imps, Body and HandlesName. Each step is forced at once because it
        /// looks up variables defined before it. DefCompName is the StringText of CompName, and
        /// Elements is filled by GetSsribbonElements with CurrentRubyObject. GroupNumber,
        /// OrganizedByGroupNumberProp and IsRadioButtonQuery are then derived in turn. Body is
        /// updated next, the declaration is rebuilt as SubDecl, and it is passed with a
        /// sender/event-args parameter segment to ChangerubyeventparamstowfcEvents.
        /// </summary>
        public Flowable MigrateEventSub(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(MigrationSymbols.DefCompName, env.lookupVariable(MigrationSymbols.StringText).apply(env.lookupVariable(MigrationSymbols.CompName).crossAppend((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(MigrationSymbols.Elements, env.lookupVariable(MigrationSymbols.Segment).apply((Compound)Compound.nil, (Flowable)null, globals))).forceAllSolutions();
            // Elements is first defined as an empty Segment and then replaced, because
            // GetSsribbonElements receives the current Elements value together with
            // CurrentRubyObject.
            env.setVariable(MigrationSymbols.Elements, env.lookupVariable(MigrationSymbols.GetSsribbonElements).apply(env.lookupVariable(MigrationSymbols.Elements).crossCons(env.lookupVariable(MigrationSymbols.CurrentRubyObject).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(MigrationSymbols.GroupNumber, env.lookupVariable(MigrationSymbols.GetGroupNumberByCompName).apply(env.lookupVariable(MigrationSymbols.DefCompName).crossCons(env.lookupVariable(MigrationSymbols.Elements).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(MigrationSymbols.OrganizedByGroupNumberProp, env.lookupVariable(MigrationSymbols.CreateThreedSsribbonControlSetOrganizedByGroupnumberProperty).apply(env.lookupVariable(MigrationSymbols.Elements).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(MigrationSymbols.IsRadioButtonQuery, env.lookupVariable(MigrationSymbols.ThreedSsribbonControlIsRadioButtonQuery).apply(env.lookupVariable(MigrationSymbols.OrganizedByGroupNumberProp).crossCons(env.lookupVariable(MigrationSymbols.GroupNumber).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
            Flowable bodyUpdate;
            // Any head other than Globals.FALSE counts as true and takes the radio-button path.
            if ((object)env.lookupVariable(MigrationSymbols.IsRadioButtonQuery).getHead() != (object)Globals.FALSE) {
                bodyUpdate = this.MigrateRadioButtonEvent(env, globals);
            } else {
                Flowable integerType = env.lookupVariable(MigrationSymbols.KwInteger).apply((Compound)Compound.nil, (Flowable)null, globals);
                // The one-element argument list (EventSenderName) is built on first use and kept
                // in the static ControlEventAtoms.RadioButtonCompound, so later calls reuse the
                // same Compound. The other cached lists in this class follow the same pattern,
                // each with its own field.
                Compound senderIdArgs = ControlEventAtoms.RadioButtonCompound;
                if ((object)senderIdArgs == null) {
                    senderIdArgs = new Compound((Sexp)ControlEventAtoms.EventSenderName, (Compound)Compound.nil);
                    ControlEventAtoms.RadioButtonCompound = senderIdArgs;
                }
                Flowable sender = env.lookupVariable(MigrationSymbols.KwId).apply(senderIdArgs, (Flowable)null, globals);
                Compound checkBoxTypeArgs = ControlEventAtoms.EventsCompound;
                if ((object)checkBoxTypeArgs == null) {
                    checkBoxTypeArgs = new Compound((Sexp)ControlEventAtoms.CheckBoxTypeName, (Compound)Compound.nil);
                    ControlEventAtoms.EventsCompound = checkBoxTypeArgs;
                }
                Flowable castSender = env.lookupVariable(MigrationSymbols.KwCast).apply(sender.crossCons(env.lookupVariable(MigrationSymbols.KwConstructor).apply(checkBoxTypeArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
                Compound checkedIdArgs = ControlEventAtoms.MatchCaseCompound;
                if ((object)checkedIdArgs == null) {
                    checkedIdArgs = new Compound((Sexp)ControlEventAtoms.CheckedPropertyName, (Compound)Compound.nil);
                    ControlEventAtoms.MatchCaseCompound = checkedIdArgs;
                }
                Flowable checkedValue = env.lookupVariable(MigrationSymbols.KwDot).apply(castSender.crossCons(env.lookupVariable(MigrationSymbols.KwId).apply(checkedIdArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
                // Defines ValuePropertyName with type KwInteger. Its initial value is KwQuestion
                // applied to three things in order: the CheckedPropertyName member of the sender
                // cast to CheckBoxTypeName, then MinusOneValue, then ZeroValue.
                Flowable valueDef = env.lookupVariable(MigrationSymbols.KwDef).apply(((Sexp)ControlEventAtoms.ValuePropertyName).crossCons(integerType.crossCons(env.lookupVariable(MigrationSymbols.KwQuestion).apply(checkedValue.crossCons(((Sexp)ControlEventAtoms.MinusOneValue).crossCons(((Sexp)ControlEventAtoms.ZeroValue).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
                // The new Body is a KwSeq that starts with this definition and continues with the
                // original statements, spliced from the Body segment by crossAppend.
                bodyUpdate = env.setVariable(MigrationSymbols.Body, env.lookupVariable(MigrationSymbols.KwSeq).apply(valueDef.crossCons(env.lookupVariable(MigrationSymbols.Body).crossAppend((Flowable)Compound.nil)), (Flowable)null, globals));
            }
            // Both branches leave their Body update in bodyUpdate. It is forced here, before
            // SubDecl reads Body, so the rebuilt declaration carries the new statements.
            bodyUpdate.forceAllSolutions();
            ((Sexp)env.defineVariable(MigrationSymbols.SubDecl, env.lookupVariable(MigrationSymbols.KwVbSubDecl).apply(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(env.lookupVariable(MigrationSymbols.Type).crossCons(env.lookupVariable(MigrationSymbols.MethodName).crossCons(env.lookupVariable(MigrationSymbols.Args).crossCons(env.lookupVariable(MigrationSymbols.Imps).crossCons(env.lookupVariable(MigrationSymbols.Body).crossCons(env.lookupVariable(MigrationSymbols.HandlesName).crossCons((Flowable)Compound.nil))))))), (Flowable)null, globals))).forceAllSolutions();
            // The returned declaration gets two KwVbArg parameters, each with FALSE as first part:
            // ObjectTypeName/EventSenderName and EventArgsTypeName/EventArgsName, joined in one
            // Segment.
            Compound senderTypeArgs = ControlEventAtoms.ItemCheckCompound;
            if ((object)senderTypeArgs == null) {
                senderTypeArgs = new Compound((Sexp)ControlEventAtoms.ObjectTypeName, (Compound)Compound.nil);
                ControlEventAtoms.ItemCheckCompound = senderTypeArgs;
            }
            Flowable senderArg = env.lookupVariable(MigrationSymbols.KwVbArg).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(MigrationSymbols.KwConstructor).apply(senderTypeArgs, (Flowable)null, globals).crossCons(((Sexp)ControlEventAtoms.EventSenderName).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
            Compound eventArgsTypeArgs = ControlEventAtoms.EventArgsCompound;
            if ((object)eventArgsTypeArgs == null) {
                eventArgsTypeArgs = new Compound((Sexp)ControlEventAtoms.EventArgsTypeName, (Compound)Compound.nil);
                ControlEventAtoms.EventArgsCompound = eventArgsTypeArgs;
            }
            Flowable eventArgsArg = env.lookupVariable(MigrationSymbols.KwVbArg).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(MigrationSymbols.KwConstructor).apply(eventArgsTypeArgs, (Flowable)null, globals).crossCons(((Sexp)ControlEventAtoms.EventArgsName).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
            Flowable parameters = env.lookupVariable(MigrationSymbols.Segment).apply(senderArg.crossCons(eventArgsArg.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            // SubDecl holds the seven matched parts in their original order, with Body possibly
            // replaced.
            return env.lookupVariable(MigrationSymbols.ChangerubyeventparamstowfcEvents).apply(parameters.crossCons(env.lookupVariable(MigrationSymbols.SubDecl).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }
        
        /// <summary>
        /// Radio-button path; it needs DefCompName and Body in env. CheckStatusVar becomes a fresh
        /// variable name from DefCompName plus CheckedStatusFieldName. EventChecked becomes the
        /// CheckedPropertyName member of the sender cast to RadioButtonTypeName. A Boolean field
        /// initialised to FALSE is added before the current statements, and a generated
        /// CheckedChanged handler after them. Body is then replaced by a Value definition and a
        /// toggle, followed by the original statements. MigrateEventSub forces the returned stream.
        /// </summary>
        public Flowable MigrateRadioButtonEvent(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(MigrationSymbols.CheckStatusVar, env.lookupVariable(MigrationSymbols.GetNewVarName).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.DefCompName).crossCons(((Sexp)ControlEventAtoms.CheckedStatusFieldName).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
            Compound senderIdArgs = ControlEventAtoms.RadioButtonCompound;
            if ((object)senderIdArgs == null) {
                senderIdArgs = new Compound((Sexp)ControlEventAtoms.EventSenderName, (Compound)Compound.nil);
                ControlEventAtoms.RadioButtonCompound = senderIdArgs;
            }
            Flowable sender = env.lookupVariable(MigrationSymbols.KwId).apply(senderIdArgs, (Flowable)null, globals);
            Compound radioButtonTypeArgs = ControlEventAtoms.CheckedCompound;
            if ((object)radioButtonTypeArgs == null) {
                radioButtonTypeArgs = new Compound((Sexp)ControlEventAtoms.RadioButtonTypeName, (Compound)Compound.nil);
                ControlEventAtoms.CheckedCompound = radioButtonTypeArgs;
            }
            Flowable castSender = env.lookupVariable(MigrationSymbols.KwCast).apply(sender.crossCons(env.lookupVariable(MigrationSymbols.KwConstructor).apply(radioButtonTypeArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            Compound checkedIdArgs = ControlEventAtoms.MatchCaseCompound;
            if ((object)checkedIdArgs == null) {
                checkedIdArgs = new Compound((Sexp)ControlEventAtoms.CheckedPropertyName, (Compound)Compound.nil);
                ControlEventAtoms.MatchCaseCompound = checkedIdArgs;
            }
            ((Sexp)env.defineVariable(MigrationSymbols.EventChecked, env.lookupVariable(MigrationSymbols.KwDot).apply(castSender.crossCons(env.lookupVariable(MigrationSymbols.KwId).apply(checkedIdArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
            // AddPreStats and AddPostStats are reached through StatementsControl.
            // CreateCheckedChangedHandler must run after CheckStatusVar and EventChecked are
            // defined, since the handler it builds reads both.
            MUtils.the_sexecuting(MigrationSymbols.AddPreStats, env.lookupVariable(MigrationSymbols.StatementsControl)).apply(env.lookupVariable(MigrationSymbols.KwDef).apply(env.lookupVariable(MigrationSymbols.CheckStatusVar).crossCons(env.lookupVariable(MigrationSymbols.KwBoolean).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(((Sexp)Globals.FALSE).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            MUtils.the_sexecuting(MigrationSymbols.AddPostStats, env.lookupVariable(MigrationSymbols.StatementsControl)).apply(this.CreateCheckedChangedHandler(env, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            // The Value definition precedes the toggle in Body, so it reads the status variable as
            // it is on entry. Its KwQuestion arguments are ZeroValue then MinusOneValue, the
            // reverse of the order in the non-radio branch.
            Flowable valueDef = env.lookupVariable(MigrationSymbols.KwDef).apply(((Sexp)ControlEventAtoms.ValuePropertyName).crossCons(env.lookupVariable(MigrationSymbols.KwInteger).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.KwQuestion).apply(env.lookupVariable(MigrationSymbols.KwId).apply(env.lookupVariable(MigrationSymbols.CheckStatusVar).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(((Sexp)ControlEventAtoms.ZeroValue).crossCons(((Sexp)ControlEventAtoms.MinusOneValue).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
            Flowable notChecked = env.lookupVariable(MigrationSymbols.KwNot).apply(env.lookupVariable(MigrationSymbols.KwId).apply(env.lookupVariable(MigrationSymbols.CheckStatusVar).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            Flowable setChecked = env.lookupVariable(MigrationSymbols.KwSeq).apply(env.lookupVariable(MigrationSymbols.KwAssign).apply(env.lookupVariable(MigrationSymbols.KwId).apply(env.lookupVariable(MigrationSymbols.CheckStatusVar).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(((Sexp)Globals.TRUE).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.KwAssign).apply(env.lookupVariable(MigrationSymbols.EventChecked).crossCons(((Sexp)Globals.TRUE).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            Flowable clearChecked = env.lookupVariable(MigrationSymbols.KwSeq).apply(env.lookupVariable(MigrationSymbols.KwAssign).apply(env.lookupVariable(MigrationSymbols.KwId).apply(env.lookupVariable(MigrationSymbols.CheckStatusVar).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(((Sexp)Globals.FALSE).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.KwAssign).apply(env.lookupVariable(MigrationSymbols.EventChecked).crossCons(((Sexp)Globals.FALSE).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            // KwIf tests the negated status. One branch sets both the status variable and the
            // sender's checked property to TRUE; the other sets both to FALSE.
            Flowable toggle = env.lookupVariable(MigrationSymbols.KwIf).apply(notChecked.crossCons(setChecked.crossCons(clearChecked.crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
            return env.setVariable(MigrationSymbols.Body, env.lookupVariable(MigrationSymbols.KwSeq).apply(valueDef.crossCons(toggle.crossCons(env.lookupVariable(MigrationSymbols.Body).crossAppend((Flowable)Compound.nil))), (Flowable)null, globals));
        }
        
        /// <summary>
        /// Builds a private void Sub named DefCompName plus UnderscoreCheckedChangedName, with
        /// empty argument and implements segments. Its body assigns KwNot of EventChecked to the
        /// status variable, and it handles DefCompName plus CheckedChangedSuffix. The Sub goes with
        /// the usual sender/event-args parameters through ChangerubyeventparamstowfcEvents, is
        /// stored as Result, reported to CollectEventHandlerInformationForCsharp, and returned.
        /// DefCompName, CheckStatusVar and EventChecked must already be defined in env.
        /// </summary>
        public Flowable CreateCheckedChangedHandler(Environment env, Globals globals)
        {
            Compound senderTypeArgs = ControlEventAtoms.ItemCheckCompound;
            if ((object)senderTypeArgs == null) {
                senderTypeArgs = new Compound((Sexp)ControlEventAtoms.ObjectTypeName, (Compound)Compound.nil);
                ControlEventAtoms.ItemCheckCompound = senderTypeArgs;
            }
            Flowable senderArg = env.lookupVariable(MigrationSymbols.KwVbArg).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(MigrationSymbols.KwConstructor).apply(senderTypeArgs, (Flowable)null, globals).crossCons(((Sexp)ControlEventAtoms.EventSenderName).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
            Compound eventArgsTypeArgs = ControlEventAtoms.EventArgsCompound;
            if ((object)eventArgsTypeArgs == null) {
                eventArgsTypeArgs = new Compound((Sexp)ControlEventAtoms.EventArgsTypeName, (Compound)Compound.nil);
                ControlEventAtoms.EventArgsCompound = eventArgsTypeArgs;
            }
            Flowable eventArgsArg = env.lookupVariable(MigrationSymbols.KwVbArg).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(MigrationSymbols.KwConstructor).apply(eventArgsTypeArgs, (Flowable)null, globals).crossCons(((Sexp)ControlEventAtoms.EventArgsName).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
            Flowable parameters = env.lookupVariable(MigrationSymbols.Segment).apply(senderArg.crossCons(eventArgsArg.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            Flowable modifiers = env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.KwPrivateModifier).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            Flowable voidType = env.lookupVariable(MigrationSymbols.KwVoid).apply((Compound)Compound.nil, (Flowable)null, globals);
            Flowable handlerName = env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.DefCompName).crossCons(((Sexp)ControlEventAtoms.UnderscoreCheckedChangedName).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            Flowable noArgs = env.lookupVariable(MigrationSymbols.Segment).apply((Compound)Compound.nil, (Flowable)null, globals);
            Flowable noImps = env.lookupVariable(MigrationSymbols.Segment).apply((Compound)Compound.nil, (Flowable)null, globals);
            Flowable handlerBody = env.lookupVariable(MigrationSymbols.KwSeq).apply(env.lookupVariable(MigrationSymbols.KwAssign).apply(env.lookupVariable(MigrationSymbols.KwId).apply(env.lookupVariable(MigrationSymbols.CheckStatusVar).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.KwNot).apply(env.lookupVariable(MigrationSymbols.EventChecked).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            Flowable handles = env.lookupVariable(MigrationSymbols.KwHandles).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.DefCompName).crossCons(((Sexp)ControlEventAtoms.CheckedChangedSuffix).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            Flowable handler = env.lookupVariable(MigrationSymbols.KwVbSubDecl).apply(modifiers.crossCons(voidType.crossCons(handlerName.crossCons(noArgs.crossCons(noImps.crossCons(handlerBody.crossCons(handles.crossCons((Flowable)Compound.nil))))))), (Flowable)null, globals);
            ((Sexp)env.defineVariable(MigrationSymbols.Result, env.lookupVariable(MigrationSymbols.ChangerubyeventparamstowfcEvents).apply(parameters.crossCons(handler.crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
            // The handler name passed here is rebuilt with the same StringAppend as handlerName,
            // so the two match only while both expressions stay the same.
            env.lookupVariable(MigrationSymbols.CollectEventHandlerInformationForCsharp).apply(env.lookupVariable(MigrationSymbols.Result).crossCons(env.lookupVariable(MigrationSymbols.DefCompName).crossCons(((Sexp)ControlEventAtoms.CheckedChangedEventName).crossCons(((Sexp)ControlEventAtoms.EventHandlerTypeName).crossCons(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.DefCompName).crossCons(((Sexp)ControlEventAtoms.UnderscoreCheckedChangedName).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil))))), (Flowable)null, globals).forceAllSolutions();
            return env.lookupVariable(MigrationSymbols.Result);
        }
        
        /// <summary>
        /// Requires exactly two arguments, the groups organised by group number and then the group
        /// number to look for; any other count fails with the empty stream.
        /// </summary>
        public Flowable BindRadioButtonQueryArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2) {
                frame = frame.addBinding(new Binding(MigrationSymbols.OrganizedByGroupNumberProp, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(MigrationSymbols.GroupNumber, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Tells whether the group numbered GroupNumber has more than one element.
        /// IsRadioButtonQuery starts as FALSE, and MapSegment applies a closure with id 1 to each
        /// group. A qualifying group sets the flag to TRUE in CheckGroupElements. Example: with
        /// groups (Epair 1 [a]) and (Epair 2 [b c]), GroupNumber 2 gives TRUE; GroupNumber 1 gives
        /// FALSE, since group 1 has only one element.
        /// </summary>
        public Flowable RadioButtonQuery(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(MigrationSymbols.IsRadioButtonQuery, (Flowable)Globals.FALSE)).forceAllSolutions();
            // The closure is built on this env, so the setVariable in CheckGroupElements targets
            // the IsRadioButtonQuery defined just above. The flag is read only after the mapping
            // is forced.
            env.lookupVariable(MigrationSymbols.MapSegment).apply(new SsribbonEventClosure(1, env, globals).crossCons(env.lookupVariable(MigrationSymbols.OrganizedByGroupNumberProp).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).forceAllSolutions();
            return env.lookupVariable(MigrationSymbols.IsRadioButtonQuery);
        }
        
        /// <summary>
        /// Exactly one argument, bound as Group; closure id 1 receives one group per call from
        /// MapSegment.
        /// </summary>
        public Flowable BindGroupArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                frame = frame.addBinding(new Binding(MigrationSymbols.Group, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable CheckGroup(Environment env, Globals globals)
        {
            return this.CheckGroupBody(env, globals);
        }
        
        /// <summary>
        /// Each group must have the form (Epair groupnumber elements); anything else raises
        /// OutOfTheLanguageException with MatchCaseFlagName. Groupnumber is the group's own number,
        /// while GroupNumber is the queried one, found in the enclosing environment.
        /// </summary>
        public Flowable CheckGroupBody(Environment env, Globals globals)
        {
            Sexp group = env.lookupVariable(MigrationSymbols.Group).getHead();
            Frame emptyFrame = PairFrame.nil;
            Flowable bindings = this.MatchEpair(group, emptyFrame, env, globals);
            if ((object)bindings != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object)bindings.getHead());
                // A FALSE head from EqualQuery means another group: TRUE is returned and the flag
                // is not touched. Any other head counts as equal and leads to the element count
                // check.
                return (object)env.lookupVariable(MigrationSymbols.EqualQuery).apply(env.lookupVariable(MigrationSymbols.Groupnumber).crossCons(env.lookupVariable(MigrationSymbols.GroupNumber).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == (object)Globals.FALSE ? Globals.TRUE : this.CheckGroupElements(env, globals);
            }
            throw new OutOfTheLanguageException((Flowable)ControlEventAtoms.MatchCaseFlagName);
        }
        
        /// <summary>
        /// Counts the Elements bound from the Epair, which is found before any outer Elements.
        /// IsRadioButtonQuery is set to TRUE only when the count is greater than OneValue;
        /// otherwise TRUE is returned and the flag keeps its value.
        /// </summary>
        public Flowable CheckGroupElements(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(MigrationSymbols.TheElementsSegmentLength, env.lookupVariable(MigrationSymbols.SegmentLength).apply(env.lookupVariable(MigrationSymbols.Elements).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(MigrationSymbols.TheElementsMoreThanOne, env.lookupVariable(MigrationSymbols.KwGreater).apply(env.lookupVariable(MigrationSymbols.TheElementsSegmentLength).crossCons(((Sexp)ControlEventAtoms.OneValue).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
            return (object)env.lookupVariable(MigrationSymbols.TheElementsMoreThanOne).getHead() == (object)Globals.FALSE ? Globals.TRUE : env.setVariable(MigrationSymbols.IsRadioButtonQuery, (Flowable)Globals.TRUE);
        }
        
        /// <summary>
        /// Same functor-check pattern as the type matchers, applied to Epair.
        /// </summary>
        public Flowable MatchEpair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.Epair)) != null) {
                return this.MatchEpairArgs(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Exactly two arguments: the group's number, bound as Groupnumber, then its element
        /// segment, bound as Elements.
        /// </summary>
        public Flowable MatchEpairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Groupnumber, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Elements, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}

/*
 * Four rule closures and three type constructors work in pairs, so that applying a rule becomes a
 * call to another function looked up in the environment. A constructor's match accepts a
 * one-element list and binds that element to a symbol: BooleanExp, or Comment for the list rule.
 * Its execbody installs the paired closure as the ResTo method, once per environment. When a
 * closure is applied, its arguments are bound as one segment under Object and that frame is
 * adjoined to the closure's environment. The rule's arrow function is then applied to the matched
 * element followed by the segment, and under CallxOperator this is deferred through flatmap, with
 * the static InternalFunction.addjoinresult carrying the adjoined environment inside call.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq {
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using System;
    
    
    /// <summary>
    /// Closure for the right-justify rule. closureid selects the behaviour and only id 0 has a
    /// case, with apply and call both ending in ApplyConsRule.
    /// </summary>
    [System.Serializable()]
    public class ConsRuleClosure : ClosureAtom {
    
        /// <summary>
        /// Starts from an empty frame, so the only binding in the result is the Object segment that
        /// BindSegment adds; apply treats the result as a stream and reads its head as a Frame.
        /// </summary>
        public Flowable BeginSegmentMatch(Compound exp, Environment env, Globals globals) {
            Frame empframe = PairFrame.nil;
            return BindSegment(exp, exp, empframe, env, globals);
        }
    
        /// <summary>
        /// Binds Object to a SegmentAtom running from exp to Compound.nil, which is the whole
        /// argument list as one segment: for arguments (a b), Object stands for a and b together.
        /// The extended frame is returned.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(FormSymbols.Object, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
    
        /// <summary>
        /// env must already bind FormFldRightJustifyArrow, BooleanExp and Object. Object comes from
        /// the adjoined segment frame, and BooleanExp is the name ConsRuleConstructor.match binds.
        /// The argument list is the BooleanExp value consed onto the Object segment appended to
        /// nil, so with BooleanExp x and segment a b the list is built from x followed by a and b;
        /// null is passed as exp.
        /// </summary>
        public Flowable ApplyConsRule(Environment env, Globals globals) {
            return env.lookupVariable(FormSymbols.FormFldRightJustifyArrow).apply(env.lookupVariable(FormSymbols.BooleanExp).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend(Compound.nil)), null, globals);
        }
    
        /// <summary>
        /// Continuation run by the GenericInternalFunction that apply hands to flatmap. Label 0
        /// takes the frame at the head of arg, adjoins it to this closure's environment and applies
        /// the rule with the Globals carried in state[0]. The adjoined environment passes through
        /// the static InternalFunction.addjoinresult, which every closure class here writes, so it
        /// is read right after it is written.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable retvalue = null;
            switch (label) {
                case 0:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    retvalue = ApplyConsRule(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
            }
            return retvalue;
        }
        /// <summary>
        /// Picks the branch in apply; getcopy carries it over to the copy.
        /// </summary>
        public int closureid = 0;

        public ConsRuleClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Unless exp is CallxOperator, only the head frame of the match is used and the rule runs
        /// at once in env extended by that frame. With CallxOperator, the match is flatmapped so
        /// that call runs once per frame and the results come back as one stream.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable retvalue = null;
            Flowable sexp = null;
            switch (this.closureid) {
                case 0:
                    sexp = BeginSegmentMatch(args, env, globals);
                    // A match with no frame skips both paths and is dealt with after the switch.
                    if (!(sexp == KStream.theEmptyStream)) {
                        if (exp != FormSymbols.CallxOperator) {
                            retvalue = ApplyConsRule(env.adjoin(((Frame)(sexp.getHead()))), globals);
                        }
                        else {
                            retvalue = sexp.flatmap(new GenericInternalFunction(this, 0, new object[] {
                                        globals}));
                        }
                    }
                    break;
            }
            // No match is handled according to exp: under CallxOperator the result is the empty
            // stream, a symbol exp is returned unchanged, and any other exp raises
            // OutOfTheLanguageException.
            if ((sexp == KStream.theEmptyStream)) {
                if (exp == FormSymbols.CallxOperator) {
                    retvalue = KStream.theEmptyStream;
                }
                else if ((exp is SymbolAtom)) {
                    return exp;
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return retvalue;
        }
        
        /// <summary>
        /// Rebinds the same rule to another environment by building a new closure with the same
        /// closureid; null is passed for globals.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new ConsRuleClosure(this.closureid, env, null);
        }
    }
    
    /// <summary>
    /// Type constructor for the right-justify rule, built with FormFldRightJustify as its functor
    /// and typed as RPropDeclaration. It supplies the match that binds BooleanExp and installs
    /// ConsRuleClosure as ResTo.
    /// </summary>
    [System.Serializable()]
    public class ConsRuleConstructor : TypeConstructor {
                
        /// <summary>
        /// Defines functor in env to a new constructor. The constructor also defines
        /// RPropDeclaration in env while it is being built, so one call makes two definitions.
        /// </summary>
        public static Flowable RegisterIn(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor, new ConsRuleConstructor(env, globals));
        }
        
        /// <summary>
        /// The IsInitialized check stops ResTo from being defined again on an environment that is
        /// already set up. Each run on a fresh environment gets a new ConsRuleClosure with id 0
        /// over that environment.
        /// </summary>
        public override void execbody(Environment env, Globals globals) {
            if (!(env.IsInitialized())) {
                env.defineMethod(FormSymbols.ResTo, new ConsRuleClosure(0, env, globals));
            }
        }
    
        /// <summary>
        /// Accepts exactly one element. For (x) the result is a frame binding BooleanExp to x,
        /// while nil or a longer list such as (x y) gives the empty stream, which means no match.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {
            Frame tempframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                tempframe = tempframe.addBinding(new Binding(FormSymbols.BooleanExp, exp.car));
                return tempframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Stores env and globals on the constructor and defines RPropDeclaration in e to this
        /// instance, so each rule constructor built in the same environment defines that name
        /// again.
        /// </summary>
        public ConsRuleConstructor(Environment e, Globals g) : 
                base(FormSymbols.FormFldRightJustify) {
            env = e;
            globals = g;
            type = FormSymbols.RPropDeclaration;
            e.defineVariable(FormSymbols.RPropDeclaration, this);
        }
    }
    
    /// <summary>
    /// Built the same way as ConsRuleClosure, but the rule applies FormFldLeftJustifyArrow;
    /// BooleanExp is bound by AppendRuleConstructor.match.
    /// </summary>
    [System.Serializable()]
    public class AppendRuleClosure : ClosureAtom {
    
        public Flowable BeginSegmentMatch(Compound exp, Environment env, Globals globals) {
            Frame empframe = PairFrame.nil;
            return BindSegment(exp, exp, empframe, env, globals);
        }
    
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(FormSymbols.Object, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
    
        /// <summary>
        /// With BooleanExp x and arguments (a b), the left-justify arrow function receives a list
        /// built from x followed by a and b, with null as its exp.
        /// </summary>
        public Flowable ApplyAppendRule(Environment env, Globals globals) {
            return env.lookupVariable(FormSymbols.FormFldLeftJustifyArrow).apply(env.lookupVariable(FormSymbols.BooleanExp).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend(Compound.nil)), null, globals);
        }
    
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable retvalue = null;
            switch (label) {
                case 0:
                    // Same static handoff of the adjoined environment as in ConsRuleClosure.call,
                    // here feeding ApplyAppendRule.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    retvalue = ApplyAppendRule(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
            }
            return retvalue;
        }
        public int closureid = 0;

        public AppendRuleClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Same two paths as ConsRuleClosure.apply: the head frame at once, or flatmap through call
        /// when exp is CallxOperator.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable retvalue = null;
            Flowable sexp = null;
            switch (this.closureid) {
                case 0:
                    sexp = BeginSegmentMatch(args, env, globals);
                    if (!(sexp == KStream.theEmptyStream)) {
                        if (exp != FormSymbols.CallxOperator) {
                            retvalue = ApplyAppendRule(env.adjoin(((Frame)(sexp.getHead()))), globals);
                        }
                        else {
                            retvalue = sexp.flatmap(new GenericInternalFunction(this, 0, new object[] {
                                        globals}));
                        }
                    }
                    break;
            }
            if ((sexp == KStream.theEmptyStream)) {
                if (exp == FormSymbols.CallxOperator) {
                    retvalue = KStream.theEmptyStream;
                }
                else if ((exp is SymbolAtom)) {
                    return exp;
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return retvalue;
        }
        
        /// <summary>
        /// Copies keep closureid and take the new environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new AppendRuleClosure(this.closureid, env, null);
        }
    }
    
    /// <summary>
    /// Constructor paired with AppendRuleClosure, with functor FormFldLeftJustify; it is also typed
    /// as RPropDeclaration and defined under that name.
    /// </summary>
    [System.Serializable()]
    public class AppendRuleConstructor : TypeConstructor {
                
        public static Flowable RegisterIn(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor, new AppendRuleConstructor(env, globals));
        }
        
        /// <summary>
        /// Installs AppendRuleClosure as ResTo only on an environment not yet initialized.
        /// </summary>
        public override void execbody(Environment env, Globals globals) {
            if (!(env.IsInitialized())) {
                env.defineMethod(FormSymbols.ResTo, new AppendRuleClosure(0, env, globals));
            }
        }
    
        /// <summary>
        /// Same one-element rule as ConsRuleConstructor.match, binding BooleanExp to the single
        /// element.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {
            Frame tempframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                tempframe = tempframe.addBinding(new Binding(FormSymbols.BooleanExp, exp.car));
                return tempframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public AppendRuleConstructor(Environment e, Globals g) : 
                base(FormSymbols.FormFldLeftJustify) {
            env = e;
            globals = g;
            type = FormSymbols.RPropDeclaration;
            e.defineVariable(FormSymbols.RPropDeclaration, this);
        }
    }
    
    /// <summary>
    /// List rule closure: the argument segment is combined with the value bound to Comment rather
    /// than BooleanExp and passed to FormFldHintArrow.
    /// </summary>
    [System.Serializable()]
    public class ListRuleClosure : ClosureAtom {
    
        public Flowable BeginSegmentMatch(Compound exp, Environment env, Globals globals) {
            Frame empframe = PairFrame.nil;
            return BindSegment(exp, exp, empframe, env, globals);
        }
    
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(FormSymbols.Object, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
    
        /// <summary>
        /// Needs Comment in env, which ListRuleConstructor.match binds. With Comment c and
        /// arguments (a b), the hint arrow function receives c followed by a and b.
        /// </summary>
        public Flowable ApplyListRule(Environment env, Globals globals) {
            return env.lookupVariable(FormSymbols.FormFldHintArrow).apply(env.lookupVariable(FormSymbols.Comment).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend(Compound.nil)), null, globals);
        }
    
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable retvalue = null;
            switch (label) {
                case 0:
                    // The adjoined frame again passes through the shared static field before
                    // ApplyListRule uses it.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    retvalue = ApplyListRule(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
            }
            return retvalue;
        }
        public int closureid = 0;

        public ListRuleClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// On no match, a symbol exp comes back unchanged and a non-symbol exp other than
        /// CallxOperator raises OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable retvalue = null;
            Flowable sexp = null;
            switch (this.closureid) {
                case 0:
                    sexp = BeginSegmentMatch(args, env, globals);
                    if (!(sexp == KStream.theEmptyStream)) {
                        if (exp != FormSymbols.CallxOperator) {
                            retvalue = ApplyListRule(env.adjoin(((Frame)(sexp.getHead()))), globals);
                        }
                        else {
                            retvalue = sexp.flatmap(new GenericInternalFunction(this, 0, new object[] {
                                        globals}));
                        }
                    }
                    break;
            }
            if ((sexp == KStream.theEmptyStream)) {
                if (exp == FormSymbols.CallxOperator) {
                    retvalue = KStream.theEmptyStream;
                }
                else if ((exp is SymbolAtom)) {
                    return exp;
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return retvalue;
        }
        
        public override ClosureAtom getcopy(Environment env) {
            return new ListRuleClosure(this.closureid, env, null);
        }
    }
    
    /// <summary>
    /// Constructor for the list rule with functor FormFldHint, registered like the other two under
    /// RPropDeclaration.
    /// </summary>
    [System.Serializable()]
    public class ListRuleConstructor : TypeConstructor {
                
        public static Flowable RegisterIn(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor, new ListRuleConstructor(env, globals));
        }
        
        public override void execbody(Environment env, Globals globals) {
            if (!(env.IsInitialized())) {
                env.defineMethod(FormSymbols.ResTo, new ListRuleClosure(0, env, globals));
            }
        }
    
        /// <summary>
        /// Binds Comment, not BooleanExp, to the single element: for (c) the frame holds Comment
        /// bound to c, and anything else yields the empty stream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {
            Frame tempframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                tempframe = tempframe.addBinding(new Binding(FormSymbols.Comment, exp.car));
                return tempframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public ListRuleConstructor(Environment e, Globals g) : 
                base(FormSymbols.FormFldHint) {
            env = e;
            globals = g;
            type = FormSymbols.RPropDeclaration;
            e.defineVariable(FormSymbols.RPropDeclaration, this);
        }
    }
    
    /// <summary>
    /// Select rule closure: combines the value of Fields with the argument segment and applies
    /// FormFldGridColumnsArrow. Fields must already be bound in the closure's environment.
    /// </summary>
    [System.Serializable()]
    public class SelectRuleClosure : ClosureAtom {
    
        public Flowable BeginSegmentMatch(Compound exp, Environment env, Globals globals) {
            Frame empframe = PairFrame.nil;
            return BindSegment(exp, exp, empframe, env, globals);
        }
    
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(FormSymbols.Object, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
    
        /// <summary>
        /// With Fields f and arguments (a b), the grid-columns arrow function receives a list built
        /// from f followed by a and b.
        /// </summary>
        public Flowable ApplySelectRule(Environment env, Globals globals) {
            return env.lookupVariable(FormSymbols.FormFldGridColumnsArrow).apply(env.lookupVariable(FormSymbols.Fields).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend(Compound.nil)), null, globals);
        }
    
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable retvalue = null;
            switch (label) {
                case 0:
                    // Label 0 adjoins the head frame of arg through the shared static field and
                    // runs ApplySelectRule with state[0] as Globals.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    retvalue = ApplySelectRule(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
            }
            return retvalue;
        }
        public int closureid = 0;

        public SelectRuleClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Follows the same head-or-flatmap choice on CallxOperator as the other rule closures.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable retvalue = null;
            Flowable sexp = null;
            switch (this.closureid) {
                case 0:
                    sexp = BeginSegmentMatch(args, env, globals);
                    if (!(sexp == KStream.theEmptyStream)) {
                        if (exp != FormSymbols.CallxOperator) {
                            retvalue = ApplySelectRule(env.adjoin(((Frame)(sexp.getHead()))), globals);
                        }
                        else {
                            retvalue = sexp.flatmap(new GenericInternalFunction(this, 0, new object[] {
                                        globals}));
                        }
                    }
                    break;
            }
            if ((sexp == KStream.theEmptyStream)) {
                if (exp == FormSymbols.CallxOperator) {
                    retvalue = KStream.theEmptyStream;
                }
                else if ((exp is SymbolAtom)) {
                    return exp;
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return retvalue;
        }
        
        /// <summary>
        /// Builds a new SelectRuleClosure over env with the same closureid.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new SelectRuleClosure(this.closureid, env, null);
        }
    }
}

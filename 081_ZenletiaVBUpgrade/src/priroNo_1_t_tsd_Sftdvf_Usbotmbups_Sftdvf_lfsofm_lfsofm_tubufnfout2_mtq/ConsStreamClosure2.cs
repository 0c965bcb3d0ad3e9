/*
 * Defines three constructors, each paired with a closure class. A constructor registers itself in
 * an environment, matches argument lists into binding frames, and installs two methods whose
 * bodies apply values looked up by symbol. SingleAtomConstructor and HeadOnlyConstructor accept
 * only one-element lists and bind the element under Expression, returning the empty stream
 * otherwise. SegmentConstructor2 and SegmentMatchConstructor bind the whole list as a SegmentAtom
 * under Parametros. On an uninitialized environment, execbody defines ExpressionType and ResTo as
 * the paired closure with closureid 0 and 1. Those closures run their helper only for non-nil
 * arguments and otherwise decide the result from exp.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq {
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    
    /// <summary>
    /// A closure whose behaviour is chosen by closureid; SingleAtomConstructor.execbody creates one
    /// with id 0 for ExpressionType and one with id 1 for ResTo.
    /// </summary>
    [Serializable()]
    public class ConsStreamClosure2 : ClosureAtom {
        
        /// <summary>
        /// Body of ResTo (id 1): looks up the value bound to MathTanResult and applies it, with a
        /// null exp, to the value of Expression joined by crossCons with nil. Expression is
        /// resolved through env, the closure's environment extended in apply.
        /// </summary>
        public Flowable ApplyConsOnNil(Environment env, Globals globals) {
            return env.lookupVariable(KablokSymbols.MathTanResult).apply(env.lookupVariable(KablokSymbols.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Body of ExpressionType (id 0): applies the value bound to DoubleType to nil with a null
        /// exp, so the closure's own arguments never reach it.
        /// </summary>
        public Flowable ApplyOnNil(Environment env, Globals globals) {
            return env.lookupVariable(KablokSymbols.DoubleType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Selects the branch in apply: 0 runs ApplyOnNil and 1 runs ApplyConsOnNil. Any other
        /// value matches no case, which leaves both locals null, skips the fallback and makes apply
        /// return null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is accepted but not stored; only env, kept by the base class and read as
        /// this.env, and the id survive. That is why getcopy can pass null here.
        /// </summary>
        public ConsStreamClosure2(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// args only picks a path and is never bound. When args is non-nil, the chosen helper runs
        /// in this.env adjoined with the head of PairFrame.nil. When args is nil, the result comes
        /// from exp in the check after the switch.
        /// </summary>
        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals) {
            Flowable frame = null;
            Flowable cframe = null;
            switch (this.closureid) {
                case 1:
                    if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        // Setting cframe to a frame rather than the empty stream makes the check
                        // after the switch fail, so the helper's result is returned unchanged.
                        cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        frame = this.ApplyConsOnNil(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead()))), globals);
                    }
                    else {
                        // Marks the nil-argument case; the identity test after the switch routes
                        // it to the exp fallback.
                        cframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    ;
                    break;
                case 0:
                    if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        frame = this.ApplyOnNil(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead()))), globals);
                    }
                    else {
                        cframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    ;
                    break;
            }
            ;
            // Fallback for nil args, traced. If exp equals CallXOperator, the result is the empty
            // stream. If exp is any other SymbolAtom s, s itself is returned. Anything else,
            // including a null exp, throws OutOfTheLanguageException.
            if ((cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Checked before the SymbolAtom test, so this one symbol gives the empty stream
                // while other symbols are returned as they are.
                if ((exp == KablokSymbols.CallXOperator)) {
                    frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        frame = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return frame;
        }
        
        /// <summary>
        /// Builds a fresh closure with the same closureid bound to the given environment; null
        /// globals is harmless because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new ConsStreamClosure2(this.closureid, env, null);
        }
    }
    
    /// <summary>
    /// Constructor for one-element lists whose methods are ConsStreamClosure2 instances and whose
    /// base functor is MathTan.
    /// </summary>
    [Serializable()]
    public class SingleAtomConstructor : TypeConstructor {
        
        /// <summary>
        /// Creates the constructor, which already binds itself under RDoubleExpression in env
        /// during construction. It then also binds it under functor and returns what defineVariable
        /// returns.
        /// </summary>
        public static Flowable DefineSingleAtom(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor, new SingleAtomConstructor(env, globals));
        }
        
        /// <summary>
        /// Defines both methods only when env reports it is not initialized, so calling this on an
        /// initialized env changes nothing. Id 0 backs ExpressionType and id 1 backs ResTo.
        /// </summary>
        public override void execbody(Environment env, Globals globals) {
            if ((env.IsInitialized() == false)) {
                env.defineMethod(KablokSymbols.ExpressionType, new ConsStreamClosure2(0, env, globals));
                env.defineMethod(KablokSymbols.ResTo, new ConsStreamClosure2(1, env, globals));
            }
        }
        
        /// <summary>
        /// Accepts exactly one-element lists. For (a) it returns a new frame binding Expression to
        /// a. For () or (a b) it returns KStream.theEmptyStream, the same marker the closures
        /// compare against.
        /// </summary>
        public override Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                // exp.cdr is known to be nil here, so binding exp.car captures the whole list.
                cframe = cframe.addBinding(new Binding(KablokSymbols.Expression, exp.car));
                return cframe;
            }
        }
        
        /// <summary>
        /// Passes MathTan to the base constructor, stores e and g in inherited fields and sets type
        /// to RDoubleExpression. Construction also registers the instance in e under
        /// RDoubleExpression, the same name SegmentConstructor2 and HeadOnlyConstructor use.
        /// </summary>
        public SingleAtomConstructor(Environment e, Globals g) : 
                base(KablokSymbols.MathTan) {
            this.env = e;
            this.globals = g;
            this.type = KablokSymbols.RDoubleExpression;
            e.defineVariable(KablokSymbols.RDoubleExpression, this);
        }
    }
    
    /// <summary>
    /// Same dispatch as ConsStreamClosure2, but its ResTo body works on the Parametros segment;
    /// SegmentConstructor2 installs it.
    /// </summary>
    [Serializable()]
    public class AppendStreamClosure2 : ClosureAtom {
        
        /// <summary>
        /// Body of ResTo (id 1): applies the value bound to MathSqrtResult, with a null exp, to the
        /// Parametros value joined with nil by crossAppend instead of crossCons.
        /// </summary>
        public Flowable ApplyAppendOnNil(Environment env, Globals globals) {
            return env.lookupVariable(KablokSymbols.MathSqrtResult).apply(env.lookupVariable(KablokSymbols.Parametros).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Body of ExpressionType (id 0): applies the DoubleType value to nil, the same as
        /// ConsStreamClosure2.ApplyOnNil.
        /// </summary>
        public Flowable ApplyNilTail(Environment env, Globals globals) {
            return env.lookupVariable(KablokSymbols.DoubleType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Id 0 runs ApplyNilTail and id 1 runs ApplyAppendOnNil; any other id makes apply return
        /// null.
        /// </summary>
        public int closureid = 0;
        
        public AppendStreamClosure2(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Non-nil args run the selected helper in this.env adjoined with the head of
        /// PairFrame.nil. Nil args fall through to the exp check below.
        /// </summary>
        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals) {
            Flowable frame = null;
            Flowable cframe = null;
            switch (this.closureid) {
                case 1:
                    if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        frame = this.ApplyAppendOnNil(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead()))), globals);
                    }
                    else {
                        cframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    ;
                    break;
                case 0:
                    if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        frame = this.ApplyNilTail(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead()))), globals);
                    }
                    else {
                        cframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    ;
                    break;
            }
            ;
            // Same fallback: CallXOperator gives the empty stream, another SymbolAtom is returned
            // as is, and any other exp throws OutOfTheLanguageException.
            if ((cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == KablokSymbols.CallXOperator)) {
                    frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        frame = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return frame;
        }
        
        /// <summary>
        /// Copies only closureid and the new environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new AppendStreamClosure2(this.closureid, env, null);
        }
    }
    
    /// <summary>
    /// Constructor that treats its whole argument list as a segment, with MathSqrt as base functor
    /// and AppendStreamClosure2 methods.
    /// </summary>
    [Serializable()]
    public class SegmentConstructor2 : TypeConstructor {
        
        public static Flowable DefineSegment(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor, new SegmentConstructor2(env, globals));
        }
        
        /// <summary>
        /// Same guarded installation: AppendStreamClosure2 id 0 for ExpressionType and id 1 for
        /// ResTo.
        /// </summary>
        public override void execbody(Environment env, Globals globals) {
            if ((env.IsInitialized() == false)) {
                env.defineMethod(KablokSymbols.ExpressionType, new AppendStreamClosure2(0, env, globals));
                env.defineMethod(KablokSymbols.ResTo, new AppendStreamClosure2(1, env, globals));
            }
        }
        
        /// <summary>
        /// Accepts any list, nil included: () and (a b c) alike produce a frame binding Parametros
        /// to a SegmentAtom over the full list. No length check is made, unlike
        /// SingleAtomConstructor.match.
        /// </summary>
        public override Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Only exp and cframe are used; iseg, env and globals are ignored. The segment's second
        /// part is always nil.
        /// </summary>
        public Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(KablokSymbols.Parametros, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Registers itself as SingleAtomConstructor does, under RDoubleExpression, but with
        /// MathSqrt as the base functor.
        /// </summary>
        public SegmentConstructor2(Environment e, Globals g) : 
                base(KablokSymbols.MathSqrt) {
            this.env = e;
            this.globals = g;
            this.type = KablokSymbols.RDoubleExpression;
            e.defineVariable(KablokSymbols.RDoubleExpression, this);
        }
    }
    
    /// <summary>
    /// Same dispatch again; HeadOnlyConstructor installs it, and its ResTo body applies
    /// MathSinResult.
    /// </summary>
    [Serializable()]
    public class ConsPairClosure : ClosureAtom {
        
        /// <summary>
        /// Body of ResTo (id 1): applies the MathSinResult value, with a null exp, to Expression
        /// joined with nil by crossCons.
        /// </summary>
        public Flowable ApplyConsTail(Environment env, Globals globals) {
            return env.lookupVariable(KablokSymbols.MathSinResult).apply(env.lookupVariable(KablokSymbols.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Body of ExpressionType (id 0): applies DoubleType to nil and ignores the arguments.
        /// </summary>
        public Flowable ApplyNilTail(Environment env, Globals globals) {
            return env.lookupVariable(KablokSymbols.DoubleType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Id 0 runs ApplyNilTail and id 1 runs ApplyConsTail; other ids return null from apply.
        /// </summary>
        public int closureid = 0;
        
        public ConsPairClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// args decides only whether a helper runs. Non-nil args evaluate it in this.env adjoined
        /// with PairFrame.nil's head, and nil args defer to exp.
        /// </summary>
        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals) {
            Flowable frame = null;
            Flowable cframe = null;
            switch (this.closureid) {
                case 1:
                    if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        frame = this.ApplyConsTail(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead()))), globals);
                    }
                    else {
                        cframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    ;
                    break;
                case 0:
                    if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        frame = this.ApplyNilTail(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead()))), globals);
                    }
                    else {
                        cframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    ;
                    break;
            }
            ;
            // Nil-argument fallback: CallXOperator maps to the empty stream, other SymbolAtoms to
            // themselves, and anything else throws.
            if ((cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == KablokSymbols.CallXOperator)) {
                    frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        frame = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return frame;
        }
        
        /// <summary>
        /// The copy keeps closureid and takes env; globals is not needed by the constructor.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new ConsPairClosure(this.closureid, env, null);
        }
    }
    
    /// <summary>
    /// One-element-list constructor with MathSin as base functor; its match is identical to
    /// SingleAtomConstructor.match.
    /// </summary>
    [Serializable()]
    public class HeadOnlyConstructor : TypeConstructor {
        
        public static Flowable DefineHeadOnly(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor, new HeadOnlyConstructor(env, globals));
        }
        
        /// <summary>
        /// Installs ConsPairClosure id 0 and id 1 only for an uninitialized env.
        /// </summary>
        public override void execbody(Environment env, Globals globals) {
            if ((env.IsInitialized() == false)) {
                env.defineMethod(KablokSymbols.ExpressionType, new ConsPairClosure(0, env, globals));
                env.defineMethod(KablokSymbols.ResTo, new ConsPairClosure(1, env, globals));
            }
        }
        
        /// <summary>
        /// (a) yields a frame binding Expression to a; nil or any list with a non-nil cdr, such as
        /// (a b), yields the empty stream.
        /// </summary>
        public override Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                cframe = cframe.addBinding(new Binding(KablokSymbols.Expression, exp.car));
                return cframe;
            }
        }
        
        /// <summary>
        /// Also registers under RDoubleExpression in e, with MathSin as the base functor.
        /// </summary>
        public HeadOnlyConstructor(Environment e, Globals g) : 
                base(KablokSymbols.MathSin) {
            this.env = e;
            this.globals = g;
            this.type = KablokSymbols.RDoubleExpression;
            e.defineVariable(KablokSymbols.RDoubleExpression, this);
        }
    }
    
    /// <summary>
    /// Same dispatch; SegmentMatchConstructor installs it, and its ExpressionType body uses
    /// ObjectType instead of DoubleType.
    /// </summary>
    [Serializable()]
    public class AppendSegmentClosure2 : ClosureAtom {
        
        /// <summary>
        /// Body of ResTo (id 1): applies the MathSignResult value, with a null exp, to the
        /// Parametros segment joined with nil by crossAppend.
        /// </summary>
        public Flowable ApplyAppendTail(Environment env, Globals globals) {
            return env.lookupVariable(KablokSymbols.MathSignResult).apply(env.lookupVariable(KablokSymbols.Parametros).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Body of ExpressionType (id 0): applies the ObjectType value to nil, in line with its
        /// constructor's RObjectExpression type.
        /// </summary>
        public Flowable ApplyNilHead(Environment env, Globals globals) {
            return env.lookupVariable(KablokSymbols.ObjectType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Id 0 runs ApplyNilHead and id 1 runs ApplyAppendTail; other ids return null.
        /// </summary>
        public int closureid = 0;
        
        public AppendSegmentClosure2(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// With non-nil args the helper's result is returned. With nil args the result depends on
        /// exp: the empty stream for CallXOperator, the symbol itself for other SymbolAtoms, and an
        /// exception otherwise.
        /// </summary>
        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals) {
            Flowable frame = null;
            Flowable cframe = null;
            switch (this.closureid) {
                case 1:
                    if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        frame = this.ApplyAppendTail(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead()))), globals);
                    }
                    else {
                        cframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    ;
                    break;
                case 0:
                    if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        frame = this.ApplyNilHead(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead()))), globals);
                    }
                    else {
                        cframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    ;
                    break;
            }
            ;
            if ((cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == KablokSymbols.CallXOperator)) {
                    frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        frame = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return frame;
        }
        
        /// <summary>
        /// Recreates the closure with the same id over the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new AppendSegmentClosure2(this.closureid, env, null);
        }
    }
    
    /// <summary>
    /// Segment constructor like SegmentConstructor2, but with MathSign as base functor and
    /// RObjectExpression as its type.
    /// </summary>
    [Serializable()]
    public class SegmentMatchConstructor : TypeConstructor {
        
        public static Flowable DefineSegmentMatch(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor, new SegmentMatchConstructor(env, globals));
        }
        
        public override void execbody(Environment env, Globals globals) {
            if ((env.IsInitialized() == false)) {
                env.defineMethod(KablokSymbols.ExpressionType, new AppendSegmentClosure2(0, env, globals));
                env.defineMethod(KablokSymbols.ResTo, new AppendSegmentClosure2(1, env, globals));
            }
        }
        
        public override Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Always binds Parametros to a SegmentAtom of the whole list, whatever its length.
            return this.AddSegmentMatchBinding(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// iseg, env and globals go unused; the result is cframe extended by one binding.
        /// </summary>
        public Flowable AddSegmentMatchBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(KablokSymbols.Parametros, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Unlike the other three constructors, this one registers itself in e under
        /// RObjectExpression rather than RDoubleExpression.
        /// </summary>
        public SegmentMatchConstructor(Environment e, Globals g) : 
                base(KablokSymbols.MathSign) {
            this.env = e;
            this.globals = g;
            this.type = KablokSymbols.RObjectExpression;
            e.defineVariable(KablokSymbols.RObjectExpression, this);
        }
    }
}

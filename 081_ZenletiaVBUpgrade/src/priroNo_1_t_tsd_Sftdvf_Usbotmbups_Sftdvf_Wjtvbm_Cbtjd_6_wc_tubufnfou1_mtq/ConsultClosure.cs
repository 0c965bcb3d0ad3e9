/*
 * Defines five closure and constructor pairs for the Kablok evaluator. Each TypeConstructor
 * registers itself in an Environment under a type symbol, and its execbody installs closures of
 * its paired ClosureAtom class as methods keyed by symbols such as ResTo. A closure's apply picks
 * its behaviour by closureid. The no-argument case looks up an arrow symbol in the closure's
 * environment and applies it to nil. DefineClosure and BindClosure also have a one-argument case
 * that stores the argument into ReturnType. Argument mismatches fall through to a shared tail that
 * returns the empty stream, returns a symbol unchanged, or throws OutOfTheLanguageException.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using VbSyntaxSymbols = Zenletia.VBUpgrade.VbRescueTranslator.VbSyntaxSymbols;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq {
    /// <summary>
    /// Closure with one case, id 0, which accepts only an empty argument list and then delegates to
    /// whatever VbDefaultPropArrow is bound to in its captured environment;
    /// ConsultConstructor.execbody installs it under ResTo.
    /// </summary>
    [System.Serializable()]
    public class ConsultClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Selects the case in apply; any value other than 0 matches no case.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only cid is stored; env goes to the ClosureAtom base and globals is not kept, which is
        /// why getcopy can pass null for it.
        /// </summary>
        public ConsultClosure(int cid, Environment env, Globals globals) : base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// frame doubles as the match flag: PairFrame.nil means the arguments fit, theEmptyStream
        /// means they did not. On a match the delegated result is returned; otherwise the tail
        /// below decides between the empty stream, returning exp, or an exception.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable frame = null;
            switch (this.closureid) {
            case 0:
                // Reference comparison against the shared Compound.nil, so only that object counts
                // as an empty argument list.
                if((object.ReferenceEquals(args,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    frame=PairFrame.nil;
                    // The empty frame carries no bindings, but its head is still adjoined, so
                    // ApplyLookedUp runs in the environment that env.adjoin returns rather than in
                    // this.env itself.
                    result = this.ApplyLookedUp(this.env.adjoin((Frame)frame.getHead()),globals);
                }
                else {
                    // Any non-empty argument list is a mismatch; result stays null here and the
                    // tail below sets it.
                    frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            }
            // The empty then-branch keeps the result computed by the case. An id with no case
            // leaves both frame and result null, and that null is returned unless frame equals the
            // empty stream.
            if(!object.ReferenceEquals(frame,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
            } else {
                // Mismatch path: when exp is the very CallXOperator symbol object, the mismatch
                // yields the empty stream instead of an error. Example: applying this closure to
                // (A) with exp CallXOperator returns theEmptyStream.
                if(object.ReferenceEquals(exp,VbSyntaxSymbols.CallXOperator)) 
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // Any other symbol is returned as it is, so exp Foo gives Foo; a non-symbol
                    // such as a Compound raises OutOfTheLanguageException carrying exp.
                    if(!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    } else {
                        result = exp;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Looks VbDefaultPropArrow up in env and applies it to the empty argument list with a null
        /// exp; whatever that callee returns becomes this closure's result.
        /// </summary>
        public Flowable ApplyLookedUp(Environment env, Globals globals) {
            return env.lookupVariable(VbSyntaxSymbols.VbDefaultPropArrow).apply((Compound)Compound.nil, (Flowable)null, globals);
        }
        /// <summary>
        /// Rebinds the closure to another environment while keeping closureid; globals is passed as
        /// null because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new ConsultClosure(this.closureid,env,null);
        }
    }
}

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq {
    /// <summary>
    /// TypeConstructor for VbDefaultProp whose type is Modifier; it matches only an empty argument
    /// list and gives instances a ResTo method backed by ConsultClosure 0.
    /// </summary>
    [System.Serializable()]
    public class ConsultConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        public ConsultConstructor(Environment e, Globals g) : base(VbSyntaxSymbols.VbDefaultProp) {
            this.env = e;
            this.globals = g;
            this.type = VbSyntaxSymbols.Modifier;
            // Because this runs in the constructor, each new instance also binds Modifier in e to
            // itself, besides any name that DefineFunctor binds.
            e.defineVariable(VbSyntaxSymbols.Modifier,this);
        }

        /// <summary>
        /// Uses the same success and failure convention as the closures: the empty PairFrame for
        /// exactly Compound.nil, theEmptyStream for anything else; env and globals are unused.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {
            Frame fTPOS = PairFrame.nil;
            if((object.ReferenceEquals(exp,Compound.nil))) {
                return fTPOS;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        public override void execbody(Environment env, Globals globals) {
            // The guard stops methods from being defined again once env reports it is initialized;
            // the closure captures env, so a later ResTo call delegates inside this same
            // environment.
            if((!env.IsInitialized())) {
                env.defineMethod(
                    VbSyntaxSymbols.ResTo,
                    new ConsultClosure(0, env, globals));
            }
        }

        /// <summary>
        /// Creates the constructor, which registers itself under Modifier in env, then binds
        /// functor to it in the same env and returns defineVariable's result.
        /// </summary>
        public static Flowable DefineFunctor(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor,new ConsultConstructor(env,globals));
        }
    }
}

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq {
    /// <summary>
    /// Same shape as ConsultClosure, but the no-argument case delegates to VbStopArrow.
    /// </summary>
    [System.Serializable()]
    public class ResolveClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public int closureid = 0;
        public ResolveClosure(int cid, Environment env, Globals globals) : base(env) {
            this.closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable frame = null;
            switch (this.closureid) {
            case 0:
                if((object.ReferenceEquals(args,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    frame=PairFrame.nil;
                    result = this.ApplyResolved(this.env.adjoin((Frame)frame.getHead()),globals);
                }
                else {
                    frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            }
            if(!object.ReferenceEquals(frame,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
            } else {
                if(object.ReferenceEquals(exp,VbSyntaxSymbols.CallXOperator)) 
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    if(!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    } else {
                        result = exp;
                    }
                }
            }
            return result;
        }

        public Flowable ApplyResolved(Environment env, Globals globals) {
            // Applies whatever VbStopArrow names in env to nil, with a null exp.
            return env.lookupVariable(VbSyntaxSymbols.VbStopArrow).apply((Compound)Compound.nil, (Flowable)null, globals);
        }
        public override ClosureAtom getcopy(Environment env) {
            return new ResolveClosure(this.closureid,env,null);
        }
    }
}

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq {
    [System.Serializable()]
    public class ResolveConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// Constructor for VbStop, typed and registered as Statement rather than Modifier; its
        /// execbody installs ResolveClosure 0 as ResTo.
        /// </summary>
        public ResolveConstructor(Environment e, Globals g) : base(VbSyntaxSymbols.VbStop) {
            this.env = e;
            this.globals = g;
            this.type = VbSyntaxSymbols.Statement;
            e.defineVariable(VbSyntaxSymbols.Statement,this);
        }

        public override Flowable match(Compound exp, Environment env, Globals globals) {
            Frame fTPOS = PairFrame.nil;
            if((object.ReferenceEquals(exp,Compound.nil))) {
                return fTPOS;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        public override void execbody(Environment env, Globals globals) {
            if((!env.IsInitialized())) {
                env.defineMethod(
                    VbSyntaxSymbols.ResTo,
                    new ResolveClosure(0, env, globals));
            }
        }

        /// <summary>
        /// Same registration pattern as DefineFunctor: the constructor binds Statement, and this
        /// call binds functor.
        /// </summary>
        public static Flowable DefineResolved(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor,new ResolveConstructor(env,globals));
        }
    }
}

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq {
    /// <summary>
    /// Two cases. Id 0 is installed as SetReturnType and takes exactly one argument, which it
    /// stores in ReturnType. Id 1 is installed as ResTo, takes no arguments and passes ReturnType
    /// to ExitPropertyArrow.
    /// </summary>
    [System.Serializable()]
    public class DefineClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public int closureid = 0;
        public DefineClosure(int cid, Environment env, Globals globals) : base(env) {
            this.closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable frame = null;
            switch (this.closureid) {
            case 1:
                if((object.ReferenceEquals(args,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    frame=PairFrame.nil;
                    result = this.ApplyCrossCons(this.env.adjoin((Frame)frame.getHead()),globals);
                }
                else {
                    frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            // Case 0 matches and binds in one step: MakeBinding returns either a one-binding frame
            // or theEmptyStream, and only the frame leads to the assignment.
            case 0:
                frame = this.MakeBinding(args,this.env,globals);
                if(!object.ReferenceEquals(frame,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
                {
                    // Adjoining the frame's head is how the TypeName binding built by MakeBinding
                    // reaches AssignVariable, which looks TypeName up in the adjoined environment.
                    result = this.AssignVariable(this.env.adjoin((Frame)frame.getHead()),globals);
                }
                break;
            }
            if(!object.ReferenceEquals(frame,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
            } else {
                if(object.ReferenceEquals(exp,VbSyntaxSymbols.CallXOperator)) 
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    if(!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    } else {
                        result = exp;
                    }
                }
            }
            return result;
        }

        public Flowable ApplyCrossCons(Environment env, Globals globals) {
            // ExitPropertyArrow is looked up first. ReturnType is then read and crossCons'd with
            // Compound.nil to form the argument list, which goes to the callee with a null exp.
            // ReturnType must already be defined, which DefineConstructor.execbody provides.
            return env.lookupVariable(VbSyntaxSymbols.ExitPropertyArrow).apply(env.lookupVariable(VbSyntaxSymbols.ReturnType).crossCons((Flowable)Compound.nil),(Flowable)null,globals);
        }
        /// <summary>
        /// Matches exactly one argument. Example: (X) has a nil cdr and gives a frame with TypeName
        /// bound to X; () and (X Y) both give theEmptyStream.
        /// </summary>
        public Flowable MakeBinding(Compound exp, Environment env, Globals globals) {
            Frame fTPOS = PairFrame.nil;
            // The nil test comes first, so exp.cdr is never read on the empty list.
            if(((object.ReferenceEquals(exp,Compound.nil) || !object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                // The frame returned by addBinding is kept and returned in place of the original
                // PairFrame.nil.
                fTPOS = fTPOS.addBinding(new Binding(VbSyntaxSymbols.TypeName,(Flowable)exp.car));
            }
            return fTPOS;
        }
        /// <summary>
        /// Copies TypeName into the existing ReturnType variable through setVariable. After
        /// SetReturnType is applied to (X), a later ResTo call reads X.
        /// </summary>
        public Flowable AssignVariable(Environment env, Globals globals) {
            return env.setVariable(VbSyntaxSymbols.ReturnType,env.lookupVariable(VbSyntaxSymbols.TypeName));
        }
        public override ClosureAtom getcopy(Environment env) {
            return new DefineClosure(this.closureid,env,null);
        }
    }
}

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq {
    [System.Serializable()]
    public class DefineConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// Constructor for ExitProperty, registered under RescueVbStatement; ScanConstructor and
        /// ExpandConstructor register under that same symbol.
        /// </summary>
        public DefineConstructor(Environment e, Globals g) : base(VbSyntaxSymbols.ExitProperty) {
            this.env = e;
            this.globals = g;
            this.type = VbSyntaxSymbols.RescueVbStatement;
            e.defineVariable(VbSyntaxSymbols.RescueVbStatement,this);
        }

        public override Flowable match(Compound exp, Environment env, Globals globals) {
            Frame fTPOS = PairFrame.nil;
            if((object.ReferenceEquals(exp,Compound.nil))) {
                return fTPOS;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Installs both DefineClosure cases on first initialization: 0 as SetReturnType and 1 as
        /// ResTo.
        /// </summary>
        public override void execbody(Environment env, Globals globals) {
            if((!env.IsInitialized())) {
                env.defineMethod(
                    VbSyntaxSymbols.SetReturnType,
                    new DefineClosure(0, env, globals));
                env.defineMethod(
                    VbSyntaxSymbols.ResTo,
                    new DefineClosure(1, env, globals));
            }
            // This is outside the guard, so it runs on every execbody call and defines ReturnType
            // as Compound.nil each time. Until SetReturnType is applied, ResTo passes that nil
            // through crossCons.
            env.defineVariable(VbSyntaxSymbols.ReturnType,(Flowable)Compound.nil);
        }

        /// <summary>
        /// Binds functor to a new DefineConstructor in env, after the constructor has done its own
        /// RescueVbStatement registration.
        /// </summary>
        public static Flowable DefineDefinition(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor,new DefineConstructor(env,globals));
        }
    }
}

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq {
    /// <summary>
    /// Same one-case shape as ConsultClosure, delegating to ExitSubArrow.
    /// </summary>
    [System.Serializable()]
    public class ScanClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public int closureid = 0;
        public ScanClosure(int cid, Environment env, Globals globals) : base(env) {
            this.closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable frame = null;
            switch (this.closureid) {
            case 0:
                if((object.ReferenceEquals(args,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    frame=PairFrame.nil;
                    result = this.ApplyScan(this.env.adjoin((Frame)frame.getHead()),globals);
                }
                else {
                    frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            }
            if(!object.ReferenceEquals(frame,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
            } else {
                if(object.ReferenceEquals(exp,VbSyntaxSymbols.CallXOperator)) 
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    if(!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    } else {
                        result = exp;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Applies the value of ExitSubArrow to nil with a null exp; ExpandClosure.ExpandApply
        /// performs the same lookup and call.
        /// </summary>
        public Flowable ApplyScan(Environment env, Globals globals) {
            return env.lookupVariable(VbSyntaxSymbols.ExitSubArrow).apply((Compound)Compound.nil, (Flowable)null, globals);
        }
        public override ClosureAtom getcopy(Environment env) {
            return new ScanClosure(this.closureid,env,null);
        }
    }
}

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq {
    [System.Serializable()]
    public class ScanConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// Constructor for ExitSubEventKeyPress. Its only method is ResTo, backed by ScanClosure 0,
        /// and unlike DefineConstructor it defines no ReturnType.
        /// </summary>
        public ScanConstructor(Environment e, Globals g) : base(VbSyntaxSymbols.ExitSubEventKeyPress) {
            this.env = e;
            this.globals = g;
            this.type = VbSyntaxSymbols.RescueVbStatement;
            e.defineVariable(VbSyntaxSymbols.RescueVbStatement,this);
        }

        public override Flowable match(Compound exp, Environment env, Globals globals) {
            Frame fTPOS = PairFrame.nil;
            if((object.ReferenceEquals(exp,Compound.nil))) {
                return fTPOS;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        public override void execbody(Environment env, Globals globals) {
            if((!env.IsInitialized())) {
                env.defineMethod(
                    VbSyntaxSymbols.ResTo,
                    new ScanClosure(0, env, globals));
            }
        }

        /// <summary>
        /// Binds functor to a fresh ScanConstructor in env and returns defineVariable's result.
        /// </summary>
        public static Flowable DefineScan(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor,new ScanConstructor(env,globals));
        }
    }
}

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq {
    /// <summary>
    /// Behaves like ScanClosure: a single no-argument case that delegates to ExitSubArrow.
    /// </summary>
    [System.Serializable()]
    public class ExpandClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public int closureid = 0;
        public ExpandClosure(int cid, Environment env, Globals globals) : base(env) {
            this.closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable frame = null;
            switch (this.closureid) {
            case 0:
                if((object.ReferenceEquals(args,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    frame=PairFrame.nil;
                    result = this.ExpandApply(this.env.adjoin((Frame)frame.getHead()),globals);
                }
                else {
                    frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            }
            if(!object.ReferenceEquals(frame,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
            } else {
                if(object.ReferenceEquals(exp,VbSyntaxSymbols.CallXOperator)) 
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    if(!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    } else {
                        result = exp;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Same lookup and call as ScanClosure.ApplyScan.
        /// </summary>
        public Flowable ExpandApply(Environment env, Globals globals) {
            return env.lookupVariable(VbSyntaxSymbols.ExitSubArrow).apply((Compound)Compound.nil, (Flowable)null, globals);
        }
        public override ClosureAtom getcopy(Environment env) {
            return new ExpandClosure(this.closureid,env,null);
        }
    }
}

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq {
    [System.Serializable()]
    public class ExpandConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// Constructor for ExitSub, registered under RescueVbStatement, giving instances a ResTo
        /// method backed by ExpandClosure 0.
        /// </summary>
        public ExpandConstructor(Environment e, Globals g) : base(VbSyntaxSymbols.ExitSub) {
            this.env = e;
            this.globals = g;
            this.type = VbSyntaxSymbols.RescueVbStatement;
            e.defineVariable(VbSyntaxSymbols.RescueVbStatement,this);
        }

        public override Flowable match(Compound exp, Environment env, Globals globals) {
            Frame fTPOS = PairFrame.nil;
            if((object.ReferenceEquals(exp,Compound.nil))) {
                return fTPOS;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        public override void execbody(Environment env, Globals globals) {
            if((!env.IsInitialized())) {
                env.defineMethod(
                    VbSyntaxSymbols.ResTo,
                    new ExpandClosure(0, env, globals));
            }
        }

        /// <summary>
        /// Binds functor to a fresh ExpandConstructor in env.
        /// </summary>
        public static Flowable DefineExpand(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor,new ExpandConstructor(env,globals));
        }
    }
}

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq {
    /// <summary>
    /// Two-case closure like DefineClosure. The only difference is that case 1 passes ReturnType to
    /// ExitFunctionArrow instead of ExitPropertyArrow.
    /// </summary>
    [System.Serializable()]
    public class BindClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public int closureid = 0;
        public BindClosure(int cid, Environment env, Globals globals) : base(env) {
            this.closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable frame = null;
            switch (this.closureid) {
            case 1:
                if((object.ReferenceEquals(args,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    frame=PairFrame.nil;
                    result = this.ApplyBind(this.env.adjoin((Frame)frame.getHead()),globals);
                }
                else {
                    frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            // As in DefineClosure, case 0 stores a single argument into ReturnType; an argument
            // list of any other length goes to the shared mismatch tail.
            case 0:
                frame = this.MakeBindingFrame(args,this.env,globals);
                if(!object.ReferenceEquals(frame,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
                {
                    result = this.AssignBoundVariable(this.env.adjoin((Frame)frame.getHead()),globals);
                }
                break;
            }
            if(!object.ReferenceEquals(frame,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
            } else {
                if(object.ReferenceEquals(exp,VbSyntaxSymbols.CallXOperator)) 
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    if(!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    } else {
                        result = exp;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// ExitFunctionArrow is looked up before ReturnType is read. Both must be bound in env, and
        /// ReturnType, crossCons'd with nil, becomes the argument list.
        /// </summary>
        public Flowable ApplyBind(Environment env, Globals globals) {
            return env.lookupVariable(VbSyntaxSymbols.ExitFunctionArrow).apply(env.lookupVariable(VbSyntaxSymbols.ReturnType).crossCons((Flowable)Compound.nil),(Flowable)null,globals);
        }
        /// <summary>
        /// Accepts exactly one argument: (X) binds TypeName to X, and any other list gives
        /// theEmptyStream.
        /// </summary>
        public Flowable MakeBindingFrame(Compound exp, Environment env, Globals globals) {
            Frame fTPOS = PairFrame.nil;
            if(((object.ReferenceEquals(exp,Compound.nil) || !object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                fTPOS = fTPOS.addBinding(new Binding(VbSyntaxSymbols.TypeName,(Flowable)exp.car));
            }
            return fTPOS;
        }
        /// <summary>
        /// Overwrites ReturnType with the TypeName value through setVariable, so a later case 1
        /// call passes that value on.
        /// </summary>
        public Flowable AssignBoundVariable(Environment env, Globals globals) {
            return env.setVariable(VbSyntaxSymbols.ReturnType,env.lookupVariable(VbSyntaxSymbols.TypeName));
        }
        /// <summary>
        /// Keeps closureid when rebinding to env, so a copy runs the same case as the original.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new BindClosure(this.closureid,env,null);
        }
    }
}

/*
 * Defines five pairs of Kablok runtime types. In each pair, a TypeConstructor matches the argument
 * list of a form, and a ClosureAtom has two variants chosen by closureid: one returns a fixed
 * BasicKeywords value, the other forwards to a callable looked up in the environment. Each static
 * Define…Form method creates a constructor, which registers itself under its type symbol while
 * being built, and then binds it to the given functor. execbody installs closure 0 under LPrint
 * and closure 1 under ResTo, but only while the environment is not yet initialized. The
 * list-builder pair needs at least three arguments and forwards the bound values to VbOpenArrow;
 * the other four pairs accept only an empty argument list.
 */
namespace Zenletia.VBUpgrade.Closures {
    using Zenletia.Kablok.Runtime.evaluator;



    /// <summary>
    /// Closure for the list-builder form. Variant 1 passes the values bound by
    /// ListBuilderConstructor2.match to the VbOpenArrow callable, and variant 0 returns
    /// BasicKeywords.z134657.
    /// </summary>
    [System.Serializable()]
    public class ListBuilderClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Reads the four values bound by ListBuilderConstructor2.match from env and applies the
        /// VbOpenArrow callable to them in the order PathName, Mode, Handle, then FileModifiers.
        /// The first three are joined with crossCons, and FileModifiers goes through crossAppend
        /// onto Compound.nil. The call passes null as the expression and returns whatever that
        /// callable returns. For a match of (p m h x), the list starts with p, m and h, followed by
        /// the FileModifiers segment over (x).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.VbOpenArrow).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.PathName).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.Mode).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.Handle).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.FileModifiers).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
        }
        
        /// <summary>
        /// Variant 0 ignores env and globals and returns the shared BasicKeywords.z134657 value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ListDefault(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.VBUpgrade.Closures.BasicKeywords.z134657;
        }
        /// <summary>
        /// Selects what apply does: 1 runs BuildList and 0 runs ListDefault. execbody creates one
        /// closure of each kind, and getcopy carries the value over to copies.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Hands env to ClosureAtom and keeps only cid; globals is not stored here, which is why
        /// getcopy can pass null for it.
        /// </summary>
        public ListBuilderClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
                : base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Runs the selected variant only when args is exactly Compound.nil, in env adjoined with
        /// the head of the empty PairFrame, since this form binds no call parameters. cont then
        /// holds PairFrame.nil, which differs from theEmptyStream, so the fallback below is
        /// skipped. Any non-empty args set cont to theEmptyStream instead. A closureid other than 0
        /// or 1 leaves both result and cont null, so apply returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cont = null;
            if ((closureid == 1)) {
                if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    cont = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // The closure's own env already carries the PathName, Mode, Handle and
                    // FileModifiers bindings that BuildList looks up.
                    result = this.BuildList(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead()))), globals);
                }
                else {
                    cont = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else {
                if ((closureid == 0)) {
                    if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        cont = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = this.ListDefault(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead()))), globals);
                    }
                    else {
                        cont = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
            }
            // Fallback taken whenever args were not empty. If exp is the CallXOperator symbol, the
            // result is theEmptyStream. A SymbolAtom exp is returned as it stands. Any other exp
            // raises OutOfTheLanguageException. For example, variant 1 applied to (a) with a
            // symbol as exp returns that symbol and never calls BuildList.
            if ((cont == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == Zenletia.VBUpgrade.Closures.VbSymbolRegistry.CallXOperator)) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Creates a fresh closure with the same closureid over the supplied env, so the copy keeps
        /// its variant while seeing a different environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new Zenletia.VBUpgrade.Closures.ListBuilderClosure(closureid, env, null);
        }
    }
    
    /// <summary>
    /// Type constructor for the list-builder form. It is built on the VbOpen symbol, has
    /// RescueVbStatement as its type, and matches argument lists of three or more items.
    /// </summary>
    [System.Serializable()]
    public class ListBuilderConstructor2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        
        /// <summary>
        /// The constructor call already binds RescueVbStatement in env to the new instance; this
        /// method then also binds it to functor and returns what defineVariable returns.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineListBuilderForm(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, new Zenletia.VBUpgrade.Closures.ListBuilderConstructor2(env, globals));
        }
        
        /// <summary>
        /// Installs closure 0 as the LPrint method and closure 1 as the ResTo method, both over
        /// env. Because of the IsInitialized check, an environment that is already initialized
        /// keeps the methods it has.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((env.IsInitialized() == false)) {
                env.defineMethod(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.LPrint, new Zenletia.VBUpgrade.Closures.ListBuilderClosure(0, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.ResTo, new Zenletia.VBUpgrade.Closures.ListBuilderClosure(1, env, globals));
            }
        }
        
        /// <summary>
        /// Takes the first three items of exp as PathName, Mode and Handle bindings, and returns
        /// theEmptyStream as soon as the list runs out. The remaining tail goes to BindSegmentRest.
        /// For (p m h), the tail is Compound.nil, so FileModifiers gets a segment over nil. For (p
        /// m), the third check fails and the partly built frame is dropped.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Bindings build up from the empty PairFrame, and the frame returned by each
            // addBinding is kept for the next step.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.PathName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.Mode, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.Handle, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp now points past the third item, and it is passed as both exp and iseg.
            return this.BindSegmentRest(exp, exp, frame, env, globals);
        }
        
        /// <summary>
        /// Adds a FileModifiers binding that holds a SegmentAtom over the remaining items and
        /// Compound.nil, and returns the extended frame as the match result. This step never fails,
        /// so three items with nothing after them still match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.FileModifiers, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Passes VbOpen to TypeConstructor, stores e and g in the inherited env and globals, sets
        /// type to RescueVbStatement and binds that symbol to this instance in e. Constructing the
        /// object therefore already changes e.
        /// </summary>
        public ListBuilderConstructor2(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
                : base(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.VbOpen) {
            env = e;
            globals = g;
            type = Zenletia.VBUpgrade.Closures.VbSymbolRegistry.RescueVbStatement;
            e.defineVariable(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.RescueVbStatement, this);
        }
    }
    
    /// <summary>
    /// Closure for the VbLockWrite form. Variant 1 applies the callable bound to VbLockWriteArrow
    /// to an empty argument list, and variant 0 returns BasicKeywords.m34638.
    /// </summary>
    [System.Serializable()]
    public class NullaryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Unlike BuildList, there are no matched values to pass: the looked-up callable receives
        /// Compound.nil as its arguments and null as its expression, and its result is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeNullary(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.VbLockWriteArrow).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Variant 0 returns the BasicKeywords.m34638 value without looking at env or globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NullaryDefault(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.VBUpgrade.Closures.BasicKeywords.m34638;
        }
        /// <summary>
        /// Chooses InvokeNullary for 1 and NullaryDefault for 0; it is set once in the constructor.
        /// </summary>
        public int closureid = 0;
        public NullaryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
                : base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Same dispatch as ListBuilderClosure.apply. An empty args list runs InvokeNullary (id 1)
        /// or NullaryDefault (id 0), while non-empty args go to the CallXOperator, symbol or
        /// exception fallback. Any other id returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cont = null;
            if ((closureid == 1)) {
                if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    cont = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = this.InvokeNullary(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead()))), globals);
                }
                else {
                    cont = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else {
                if ((closureid == 0)) {
                    if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        cont = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = this.NullaryDefault(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead()))), globals);
                    }
                    else {
                        cont = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
            }
            // If exp is CallXOperator, the result is theEmptyStream; a SymbolAtom exp is echoed
            // back, and anything else throws OutOfTheLanguageException.
            if ((cont == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == Zenletia.VBUpgrade.Closures.VbSymbolRegistry.CallXOperator)) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Copies keep closureid but are rebound to the env passed in.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new Zenletia.VBUpgrade.Closures.NullaryClosure(closureid, env, null);
        }
    }
    
    /// <summary>
    /// Type constructor built on VbLockWrite whose forms take no arguments. Its type is
    /// RescueVbFileLock, the same type used by the Return, Reset and Prompt constructors.
    /// </summary>
    [System.Serializable()]
    public class NullaryConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        
        /// <summary>
        /// Builds the constructor, which registers itself under RescueVbFileLock, then binds it to
        /// functor in env.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineNullaryForm(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, new Zenletia.VBUpgrade.Closures.NullaryConstructor(env, globals));
        }
        
        /// <summary>
        /// Adds NullaryClosure 0 under LPrint and NullaryClosure 1 under ResTo, but only for an
        /// environment that is not yet initialized.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((env.IsInitialized() == false)) {
                env.defineMethod(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.LPrint, new Zenletia.VBUpgrade.Closures.NullaryClosure(0, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.ResTo, new Zenletia.VBUpgrade.Closures.NullaryClosure(1, env, globals));
            }
        }
        
        /// <summary>
        /// Accepts only an empty argument list and returns the empty PairFrame, which carries no
        /// bindings. Any argument, for example (x), gives theEmptyStream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Each construction binds RescueVbFileLock in e to this instance. ReturnConstructor,
        /// ResetConstructor and PromptConstructor write the same name, so building several of them
        /// in one environment makes them all target that binding.
        /// </summary>
        public NullaryConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
                : base(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.VbLockWrite) {
            env = e;
            globals = g;
            type = Zenletia.VBUpgrade.Closures.VbSymbolRegistry.RescueVbFileLock;
            e.defineVariable(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.RescueVbFileLock, this);
        }
    }
    
    /// <summary>
    /// Closure for the VbLockRead form. Variant 1 forwards to the VbLockReadArrow callable with no
    /// arguments, and variant 0 returns BasicKeywords.z134623.
    /// </summary>
    [System.Serializable()]
    public class ReturnClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Looks up VbLockReadArrow in the closure's environment and applies it to Compound.nil
        /// with a null expression, returning its result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeReturn(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.VbLockReadArrow).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Variant 0 returns the BasicKeywords.z134623 value as it stands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnDefault(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.VBUpgrade.Closures.BasicKeywords.z134623;
        }
        /// <summary>
        /// 1 selects InvokeReturn and 0 selects ReturnDefault.
        /// </summary>
        public int closureid = 0;
        public ReturnClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
                : base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Runs a variant only for an empty args list, using the same adjoined environment and
        /// fallback rules as the other closures here; ids other than 0 or 1 return null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cont = null;
            if ((closureid == 1)) {
                if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    cont = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = this.InvokeReturn(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead()))), globals);
                }
                else {
                    cont = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else {
                if ((closureid == 0)) {
                    if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        cont = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = this.ReturnDefault(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead()))), globals);
                    }
                    else {
                        cont = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
            }
            // Non-empty args end here: CallXOperator gives theEmptyStream, a symbol is returned as
            // it stands, and any other exp throws.
            if ((cont == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == Zenletia.VBUpgrade.Closures.VbSymbolRegistry.CallXOperator)) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Produces a ReturnClosure with the same closureid over the new env.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new Zenletia.VBUpgrade.Closures.ReturnClosure(closureid, env, null);
        }
    }
    
    /// <summary>
    /// Type constructor for the VbLockRead form, typed RescueVbFileLock and matching only an empty
    /// argument list.
    /// </summary>
    [System.Serializable()]
    public class ReturnConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        
        /// <summary>
        /// The new constructor binds RescueVbFileLock to itself while it is built; the form is then
        /// also bound to functor.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineReturnForm(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, new Zenletia.VBUpgrade.Closures.ReturnConstructor(env, globals));
        }
        
        /// <summary>
        /// On an uninitialized env, installs ReturnClosure 0 as LPrint and ReturnClosure 1 as
        /// ResTo.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((env.IsInitialized() == false)) {
                env.defineMethod(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.LPrint, new Zenletia.VBUpgrade.Closures.ReturnClosure(0, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.ResTo, new Zenletia.VBUpgrade.Closures.ReturnClosure(1, env, globals));
            }
        }
        
        /// <summary>
        /// An empty argument list yields the empty PairFrame with no bindings; any argument yields
        /// theEmptyStream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Uses VbLockRead as the base symbol, keeps e and g in the inherited fields, and rebinds
        /// RescueVbFileLock in e to this instance.
        /// </summary>
        public ReturnConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
                : base(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.VbLockRead) {
            env = e;
            globals = g;
            type = Zenletia.VBUpgrade.Closures.VbSymbolRegistry.RescueVbFileLock;
            e.defineVariable(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.RescueVbFileLock, this);
        }
    }
    
    /// <summary>
    /// Closure for the VbLockReadWrite form. Variant 1 applies the callable bound to
    /// VbLockReadWriteArrow to no arguments, and variant 0 returns BasicKeywords.m34608.
    /// </summary>
    [System.Serializable()]
    public class ResetClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Forwards to whatever VbLockReadWriteArrow names in env, applied to Compound.nil with a
        /// null expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeReset(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.VbLockReadWriteArrow).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Variant 0 ignores its parameters and returns BasicKeywords.m34608.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetDefault(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.VBUpgrade.Closures.BasicKeywords.m34608;
        }
        /// <summary>
        /// 1 runs InvokeReset and 0 runs ResetDefault.
        /// </summary>
        public int closureid = 0;
        public ResetClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
                : base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Follows the same pattern as the other closures here: an empty args list runs the chosen
        /// variant in the adjoined environment, non-empty args take the fallback, and unknown ids
        /// return null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cont = null;
            if ((closureid == 1)) {
                if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    cont = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = this.InvokeReset(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead()))), globals);
                }
                else {
                    cont = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else {
                if ((closureid == 0)) {
                    if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        cont = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = this.ResetDefault(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead()))), globals);
                    }
                    else {
                        cont = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
            }
            // Fallback: CallXOperator maps to theEmptyStream, a SymbolAtom exp is returned as it
            // stands, and everything else raises OutOfTheLanguageException.
            if ((cont == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == Zenletia.VBUpgrade.Closures.VbSymbolRegistry.CallXOperator)) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Keeps closureid and rebinds the copy to the given env.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new Zenletia.VBUpgrade.Closures.ResetClosure(closureid, env, null);
        }
    }
    
    /// <summary>
    /// Type constructor for the VbLockReadWrite form, typed RescueVbFileLock, which matches only an
    /// empty argument list.
    /// </summary>
    [System.Serializable()]
    public class ResetConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        
        /// <summary>
        /// Creating the constructor binds RescueVbFileLock to it, and this method then binds the
        /// same instance to functor.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineResetForm(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, new Zenletia.VBUpgrade.Closures.ResetConstructor(env, globals));
        }
        
        /// <summary>
        /// Installs ResetClosure 0 as LPrint and ResetClosure 1 as ResTo, but only when env is not
        /// yet initialized.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((env.IsInitialized() == false)) {
                env.defineMethod(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.LPrint, new Zenletia.VBUpgrade.Closures.ResetClosure(0, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.ResTo, new Zenletia.VBUpgrade.Closures.ResetClosure(1, env, globals));
            }
        }
        
        /// <summary>
        /// Succeeds with the empty PairFrame only for an empty argument list; any argument gives
        /// theEmptyStream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Built on VbLockReadWrite; stores e and g in the inherited fields and makes
        /// RescueVbFileLock in e refer to this instance.
        /// </summary>
        public ResetConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
                : base(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.VbLockReadWrite) {
            env = e;
            globals = g;
            type = Zenletia.VBUpgrade.Closures.VbSymbolRegistry.RescueVbFileLock;
            e.defineVariable(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.RescueVbFileLock, this);
        }
    }
    
    /// <summary>
    /// Closure for the VbLockShared form. Variant 1 applies the callable bound to VbLockSharedArrow
    /// to no arguments, and variant 0 returns BasicKeywords.z134593.
    /// </summary>
    [System.Serializable()]
    public class PromptClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Applies the VbLockSharedArrow callable found in env to Compound.nil with a null
        /// expression and returns its result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokePrompt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.VbLockSharedArrow).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Variant 0 returns BasicKeywords.z134593 without using env or globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PromptDefault(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.VBUpgrade.Closures.BasicKeywords.z134593;
        }
        /// <summary>
        /// 1 selects InvokePrompt and 0 selects PromptDefault.
        /// </summary>
        public int closureid = 0;
        public PromptClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
                : base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// An empty args list runs the chosen variant in the adjoined environment; non-empty args
        /// reach the fallback, and ids other than 0 or 1 return null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cont = null;
            if ((closureid == 1)) {
                if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    cont = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = this.InvokePrompt(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead()))), globals);
                }
                else {
                    cont = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else {
                if ((closureid == 0)) {
                    if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        cont = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = this.PromptDefault(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead()))), globals);
                    }
                    else {
                        cont = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
            }
            // CallXOperator yields theEmptyStream, a SymbolAtom exp is returned as it stands, and
            // any other exp throws OutOfTheLanguageException.
            if ((cont == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == Zenletia.VBUpgrade.Closures.VbSymbolRegistry.CallXOperator)) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// The copy carries closureid over and is bound to the env passed in.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new Zenletia.VBUpgrade.Closures.PromptClosure(closureid, env, null);
        }
    }
    
    /// <summary>
    /// Type constructor for the VbLockShared form, typed RescueVbFileLock, which matches only an
    /// empty argument list.
    /// </summary>
    [System.Serializable()]
    public class PromptConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        
        /// <summary>
        /// The constructor registers itself under RescueVbFileLock, and this method then also binds
        /// it to functor.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefinePromptForm(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, new Zenletia.VBUpgrade.Closures.PromptConstructor(env, globals));
        }
        
        /// <summary>
        /// For an uninitialized env, installs PromptClosure 0 as LPrint and PromptClosure 1 as
        /// ResTo.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((env.IsInitialized() == false)) {
                env.defineMethod(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.LPrint, new Zenletia.VBUpgrade.Closures.PromptClosure(0, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.ResTo, new Zenletia.VBUpgrade.Closures.PromptClosure(1, env, globals));
            }
        }
        
        /// <summary>
        /// Returns the empty PairFrame for an empty argument list and theEmptyStream for any
        /// argument, so these forms bind no variables.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Built on VbLockShared; sets the inherited env, globals and type, and binds
        /// RescueVbFileLock in e to this instance, the last of the four constructors in this
        /// document that write that name.
        /// </summary>
        public PromptConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
                : base(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.VbLockShared) {
            env = e;
            globals = g;
            type = Zenletia.VBUpgrade.Closures.VbSymbolRegistry.RescueVbFileLock;
            e.defineVariable(Zenletia.VBUpgrade.Closures.VbSymbolRegistry.RescueVbFileLock, this);
        }
    }
}

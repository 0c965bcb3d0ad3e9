/*
 * Provides argument matchers and call handlers for several statement forms. Each TypeConstructor
 * subclass checks the shape of a call's argument list and binds its elements to catalog symbols in
 * a Frame. It returns KStream.theEmptyStream instead when the shape does not fit, so callers must
 * test for that sentinel rather than null. Each paired ClosureAtom subclass, when called with no
 * arguments, looks those same symbols up and passes their values to a result function. Building a
 * constructor also defines it under RStatement in its environment. execbody installs the paired
 * closure as ResTo only while that environment is uninitialized.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.soltaRix {
    /// <summary>
    /// Matches a form with at least two arguments. The first two are bound to Window and Mess, and
    /// whatever follows, possibly nothing, is kept as one segment under FormAttr.
    /// </summary>
    [System.Serializable]
    public class VariadicFormConstructor:TypeConstructor
    {
        /// <summary>
        /// The constructor call defines the new instance under RStatement first. Only afterwards is
        /// it defined under functor in env, and whatever that defineVariable returns is passed
        /// back.
        /// </summary>
        public static Flowable DefineVariadicForm(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new VariadicFormConstructor(env,globals));
        }
        /// <summary>
        /// The guard means ResTo is defined only on an environment that reports it is not yet
        /// initialized. On an initialized one this method does nothing, so a ResTo already there is
        /// left as it is.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {

                // Execute initializations
                env.defineMethod(SymbolCatalog.ResTo, (Flowable) new SpreadArgsClosure(0, env, globals));
            }
        }
        /// <summary>
        /// Walks exp one element at a time. Each do/while(false) block is a single step that either
        /// binds the head and advances exp, or gives up with theEmptyStream. Example: (w m a b)
        /// binds Window=w and Mess=m, then hands (a b) to BindRestSegment; (w) fails at the second
        /// step.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            // Define local variables
            Frame currentFrame = PairFrame.nil;
            do
            {

                // Define local variables
                bool cond_1 = exp == Compound.nil;
                if (!cond_1)
                {

                    // Split each parameter
                    currentFrame = 
                    currentFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Window,exp.car))
                    ;
                    // Advancing exp here is what lets the next block read the second element
                    // rather than the first again.
                    exp = exp.cdr;
                }
                else
                {
                    // An empty argument list has no first element, so the form does not match.
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            } while (false);
            do
            {

                // Define local variables
                bool cond_2 = exp == Compound.nil;
                if (!cond_2)
                {

                    // Split each parameter
                    currentFrame = 
                    currentFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Mess,exp.car))
                    ;
                    exp = exp.cdr;
                }
                else
                {
                    // Exactly one element was given, so the second required argument is missing
                    // and the match fails.
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            } while (false);
            // What is left of exp after the two required elements becomes the rest segment. It is
            // Compound.nil when exactly two arguments were given, so (w m) still matches with an
            // empty FormAttr segment.
            return BindRestSegment(exp, exp, currentFrame, env, globals);
        }
        /// <summary>
        /// Wraps the whole remaining list exp in a SegmentAtom, with Compound.nil as its second
        /// part, and binds it to FormAttr on top of cframe. The extended frame is assigned back to
        /// cframe and also returned, so the caller of match receives the three-binding frame.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return    cframe        = 
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FormAttr,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            ;
        }
        /// <summary>
        /// FormDisplayMessage goes to the base constructor, and e and g are kept in the inherited
        /// fields. type is set to RStatement, and the instance is defined under that same symbol in
        /// e as a side effect of construction, so merely creating one changes the environment.
        /// </summary>
        public VariadicFormConstructor(Environment e, Globals g):base(SymbolCatalog.FormDisplayMessage)
        {
            this.env = e;
            this.globals = g;
            this.type = SymbolCatalog.RStatement;
            e.defineVariable(SymbolCatalog.RStatement, this);
        }
    }
}
namespace Zenletia.VBUpgrade.soltaRix {
    /// <summary>
    /// Handler paired with PairArgFormConstructor. With closureid 0 and a call with no arguments,
    /// it forwards the values of Window and Text to the FormDisplayResult function.
    /// </summary>
    [System.Serializable]
    public class PairArgClosure:ClosureAtom
    {
        /// <summary>
        /// Selects what apply does. Only 0 is handled. Any other value leaves both frame and result
        /// null, so the fallback is skipped and apply returns null.
        /// </summary>
        public            int closureid = 0;
        /// <summary>
        /// Looks up FormDisplayResult in env and applies it to an argument list chained with
        /// crossCons: Window's value, then Text's value, ending in Compound.nil. The exp argument
        /// is passed as null. Both symbols, the ones PairArgFormConstructor.match binds, must be
        /// visible from env, or the lookups fail.
        /// </summary>
        public Flowable CollectPairArgsAndApply(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.FormDisplayResult).
            apply(env.lookupVariable(SymbolCatalog.Window).crossCons(env.lookupVariable(SymbolCatalog.Text).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Only env reaches ClosureAtom's constructor; cid is stored and globals is not kept.
        /// </summary>
        public PairArgClosure(int cid, Environment env, Globals globals):base(env)
        {
            closureid = cid;
        }
        // Behaviours
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Define local variables
            Flowable result = null;
            Flowable frame = null;
            switch(this.closureid)
            {
            case 0:
                {
                    // Only a call whose args is Compound.nil runs the body. Any argument sets
                    // frame to theEmptyStream, which sends control to the fallback below instead.
                    bool cond_3 = args != Compound.nil;
                    if (!cond_3)
                    {
                        frame = PairFrame.nil;
                        // The body runs in env, the environment this closure was built or copied
                        // with, extended by adjoin with the head of PairFrame.nil. Lookups in
                        // CollectPairArgsAndApply therefore resolve through that environment
                        // chain.
                        result = CollectPairArgsAndApply((env.adjoin((Frame) frame.getHead())),globals);
                    }
                    else
                    {
                        frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                }
            }
            // The fallback is reached only when arguments were given. If exp is CallxOperator the
            // result is theEmptyStream. Any other SymbolAtom is returned unchanged. Anything else,
            // null included, raises OutOfTheLanguageException carrying exp. Example: a call with
            // args (x) and exp a plain symbol s returns s.
            do
            {

                // Define local variables
                bool cond_4 = frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (cond_4)
                {
                    do
                    {

                        // Define local variables
                        bool cond_5 = exp == SymbolCatalog.CallxOperator;
                        if (!cond_5)
                        {
                            bool cond_6 = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                            if (!cond_6)
                            {
                                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                            }
                            else
                            {
                                result = exp;
                            }
                        }
                        else
                        {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } while (false);
                }
            } while (false);
            return result;
        }
        /// <summary>
        /// Rebinds the closure to another environment while keeping closureid. globals is passed as
        /// null, which the constructor does not use.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new PairArgClosure(this.closureid,env,null);
        }
    }
}
namespace Zenletia.VBUpgrade.soltaRix {
    /// <summary>
    /// Matches a form with exactly two arguments, bound to Window and then Text. The shape is
    /// checked with Length rather than by walking the list.
    /// </summary>
    [System.Serializable]
    public class PairArgFormConstructor:TypeConstructor
    {
        /// <summary>
        /// Same registration path as DefineVariadicForm: RStatement is defined during construction,
        /// then functor.
        /// </summary>
        public static Flowable DefinePairArgForm(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new PairArgFormConstructor(env,globals));
        }
        /// <summary>
        /// Installs PairArgClosure as ResTo under the same initialization guard as the other
        /// constructors.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {

                // Execute initializations
                env.defineMethod(SymbolCatalog.ResTo, (Flowable) new PairArgClosure(0, env, globals));
            }
        }
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            // Define local variables
            Frame currentFrame = PairFrame.nil;
            do
            {

                // Define local variables
                bool cond_1 = exp.Length() == 2;
                if (cond_1)
                {

                    // Save variables
                    currentFrame = 
                    currentFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Window,exp.car))
                    ;
                    exp = exp.cdr;
                    currentFrame = 
                    currentFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Text,exp.car))
                    ;
                    exp = exp.cdr;
                    return currentFrame;
                }
            } while (false);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same setup as VariadicFormConstructor's constructor, with FormDisplay as the base
        /// symbol; construction again defines this instance under RStatement in e.
        /// </summary>
        public PairArgFormConstructor(Environment e, Globals g):base(SymbolCatalog.FormDisplay)
        {
            this.env = e;
            this.globals = g;
            this.type = SymbolCatalog.RStatement;
            e.defineVariable(SymbolCatalog.RStatement, this);
        }
    }
}
namespace Zenletia.VBUpgrade.soltaRix {
    /// <summary>
    /// Handler paired with SingleValueFormConstructorOne. A call with no arguments passes Form's
    /// value, as a one-element list, to FormDisplayFormResult.
    /// </summary>
    [System.Serializable]
    public class SingleValueClosureOne:ClosureAtom
    {
        /// <summary>
        /// Only id 0 is handled by apply; other ids make it return null.
        /// </summary>
        public            int closureid = 0;
        /// <summary>
        /// Form must be visible from env, where SingleValueFormConstructorOne.match binds it. exp
        /// is passed to the result function as null.
        /// </summary>
        public Flowable InvokeSingleValueOne(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.FormDisplayFormResult).
            apply(env.lookupVariable(SymbolCatalog.Form).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        public SingleValueClosureOne(int cid, Environment env, Globals globals):base(env)
        {
            closureid = cid;
        }
        // Behaviours
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Define local variables
            Flowable result = null;
            Flowable frame = null;
            switch(this.closureid)
            {
            case 0:
                {
                    bool cond_3 = args != Compound.nil;
                    // A non-empty args list skips the body and sets frame to theEmptyStream for
                    // the symbol fallback.
                    if (!cond_3)
                    {
                        frame = PairFrame.nil;
                        result = InvokeSingleValueOne((env.adjoin((Frame) frame.getHead())),globals);
                    }
                    else
                    {
                        frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                }
            }
            // Same fallback as PairArgClosure.apply: CallxOperator yields theEmptyStream, other
            // symbols are returned as they are, and any other exp throws
            // OutOfTheLanguageException.
            do
            {

                // Define local variables
                bool cond_4 = frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (cond_4)
                {
                    do
                    {

                        // Define local variables
                        bool cond_5 = exp == SymbolCatalog.CallxOperator;
                        if (!cond_5)
                        {
                            bool cond_6 = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                            if (!cond_6)
                            {
                                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                            }
                            else
                            {
                                result = exp;
                            }
                        }
                        else
                        {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } while (false);
                }
            } while (false);
            return result;
        }
        /// <summary>
        /// Keeps closureid and takes the new environment; globals is not needed.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SingleValueClosureOne(this.closureid,env,null);
        }
    }
}
namespace Zenletia.VBUpgrade.soltaRix {
    /// <summary>
    /// Matches a form with exactly one argument, bound to Form.
    /// </summary>
    [System.Serializable]
    public class SingleValueFormConstructorOne:TypeConstructor
    {
        public static Flowable DefineSingleValueFormOne(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new SingleValueFormConstructorOne(env,globals));
        }
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {

                // Execute initializations
                env.defineMethod(SymbolCatalog.ResTo, (Flowable) new SingleValueClosureOne(0, env, globals));
            }
        }
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            // Define local variables
            Frame currentFrame = PairFrame.nil;
            do
            {

                // Define local variables
                bool cond_1 = !(exp == Compound.nil || exp.cdr != Compound.nil);
                if (cond_1)
                {
                    currentFrame = 
                    currentFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Form,exp.car))
                    ;
                    return currentFrame;
                }
            } while (false);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// FormDisplayForm is the base symbol; as with every constructor here, the instance is also
        /// defined under RStatement in e.
        /// </summary>
        public SingleValueFormConstructorOne(Environment e, Globals g):base(SymbolCatalog.FormDisplayForm)
        {
            this.env = e;
            this.globals = g;
            this.type = SymbolCatalog.RStatement;
            e.defineVariable(SymbolCatalog.RStatement, this);
        }
    }
}
namespace Zenletia.VBUpgrade.soltaRix {
    /// <summary>
    /// Handler paired with SingleValueFormConstructorTwo. A call with no arguments passes Form's
    /// value to FormDisableFieldsResult; otherwise the shared symbol fallback applies.
    /// </summary>
    [System.Serializable]
    public class SingleValueClosureTwo:ClosureAtom
    {
        public            int closureid = 0;
        public Flowable InvokeSingleValueTwo(Environment env, Globals globals)
        {
            // Form is looked up through env; the argument list has a single element and exp is
            // null.
            return env.lookupVariable(SymbolCatalog.FormDisableFieldsResult).
            apply(env.lookupVariable(SymbolCatalog.Form).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        public SingleValueClosureTwo(int cid, Environment env, Globals globals):base(env)
        {
            closureid = cid;
        }
        // Behaviours
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Define local variables
            Flowable result = null;
            Flowable frame = null;
            switch(this.closureid)
            {
            case 0:
                {
                    // Only an empty args list reaches InvokeSingleValueTwo.
                    bool cond_3 = args != Compound.nil;
                    if (!cond_3)
                    {
                        frame = PairFrame.nil;
                        result = InvokeSingleValueTwo((env.adjoin((Frame) frame.getHead())),globals);
                    }
                    else
                    {
                        frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                }
            }
            // The fallback runs only when frame was set to theEmptyStream. An unknown closureid
            // leaves frame null and apply returns null.
            do
            {

                // Define local variables
                bool cond_4 = frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (cond_4)
                {
                    do
                    {

                        // Define local variables
                        bool cond_5 = exp == SymbolCatalog.CallxOperator;
                        if (!cond_5)
                        {
                            bool cond_6 = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                            if (!cond_6)
                            {
                                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                            }
                            else
                            {
                                result = exp;
                            }
                        }
                        else
                        {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } while (false);
                }
            } while (false);
            return result;
        }
        public override ClosureAtom getcopy(Environment env)
        {
            return new SingleValueClosureTwo(this.closureid,env,null);
        }
    }
}
namespace Zenletia.VBUpgrade.soltaRix {
    /// <summary>
    /// Same one-argument shape as SingleValueFormConstructorOne. It differs in its base symbol,
    /// FormDisableFields, and in installing SingleValueClosureTwo as ResTo.
    /// </summary>
    [System.Serializable]
    public class SingleValueFormConstructorTwo:TypeConstructor
    {
        public static Flowable DefineSingleValueFormTwo(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new SingleValueFormConstructorTwo(env,globals));
        }
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {

                // Execute initializations
                env.defineMethod(SymbolCatalog.ResTo, (Flowable) new SingleValueClosureTwo(0, env, globals));
            }
        }
        /// <summary>
        /// Exactly one element binds Form. An empty or longer list gives theEmptyStream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            // Define local variables
            Frame currentFrame = PairFrame.nil;
            do
            {

                // Define local variables
                bool cond_1 = !(exp == Compound.nil || exp.cdr != Compound.nil);
                if (cond_1)
                {
                    currentFrame = 
                    currentFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Form,exp.car))
                    ;
                    return currentFrame;
                }
            } while (false);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Construction defines this instance under RStatement in e, in addition to any functor
        /// registration by DefineSingleValueFormTwo.
        /// </summary>
        public SingleValueFormConstructorTwo(Environment e, Globals g):base(SymbolCatalog.FormDisableFields)
        {
            this.env = e;
            this.globals = g;
            this.type = SymbolCatalog.RStatement;
            e.defineVariable(SymbolCatalog.RStatement, this);
        }
    }
}
namespace Zenletia.VBUpgrade.soltaRix {
    /// <summary>
    /// Handler paired with SymbolFormConstructor. A call with no arguments passes Window's value to
    /// FormContinueMenuResult.
    /// </summary>
    [System.Serializable]
    public class SymbolClosure:ClosureAtom
    {
        public            int closureid = 0;
        public Flowable InvokeSymbolValue(Environment env, Globals globals)
        {
            // Window, not Form, is looked up here, matching the symbol SymbolFormConstructor.match
            // binds.
            return env.lookupVariable(SymbolCatalog.FormContinueMenuResult).
            apply(env.lookupVariable(SymbolCatalog.Window).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        public SymbolClosure(int cid, Environment env, Globals globals):base(env)
        {
            closureid = cid;
        }
        // Behaviours
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Define local variables
            Flowable result = null;
            Flowable frame = null;
            switch(this.closureid)
            {
            case 0:
                {
                    // Any argument in args sends control to the fallback instead of
                    // InvokeSymbolValue.
                    bool cond_3 = args != Compound.nil;
                    if (!cond_3)
                    {
                        frame = PairFrame.nil;
                        result = InvokeSymbolValue((env.adjoin((Frame) frame.getHead())),globals);
                    }
                    else
                    {
                        frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                }
            }
            // Reached only when arguments were given: CallxOperator gives theEmptyStream, a
            // SymbolAtom is returned unchanged, and anything else throws
            // OutOfTheLanguageException.
            do
            {

                // Define local variables
                bool cond_4 = frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (cond_4)
                {
                    do
                    {

                        // Define local variables
                        bool cond_5 = exp == SymbolCatalog.CallxOperator;
                        if (!cond_5)
                        {
                            bool cond_6 = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                            if (!cond_6)
                            {
                                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                            }
                            else
                            {
                                result = exp;
                            }
                        }
                        else
                        {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } while (false);
                }
            } while (false);
            return result;
        }
        public override ClosureAtom getcopy(Environment env)
        {
            return new SymbolClosure(this.closureid,env,null);
        }
    }
}
namespace Zenletia.VBUpgrade.soltaRix {
    /// <summary>
    /// One-argument matcher like SingleValueFormConstructorOne, but it binds the argument to
    /// Window. Its base symbol is FormContinueMenu.
    /// </summary>
    [System.Serializable]
    public class SymbolFormConstructor:TypeConstructor
    {
        public static Flowable DefineSymbolForm(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new SymbolFormConstructor(env,globals));
        }
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {

                // Execute initializations
                env.defineMethod(SymbolCatalog.ResTo, (Flowable) new SymbolClosure(0, env, globals));
            }
        }
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            // Define local variables
            Frame currentFrame = PairFrame.nil;
            do
            {

                // Define local variables
                bool cond_1 = !(exp == Compound.nil || exp.cdr != Compound.nil);
                if (cond_1)
                {
                    currentFrame = 
                    currentFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Window,exp.car))
                    ;
                    return currentFrame;
                }
            } while (false);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public SymbolFormConstructor(Environment e, Globals g):base(SymbolCatalog.FormContinueMenu)
        {
            this.env = e;
            this.globals = g;
            this.type = SymbolCatalog.RStatement;
            e.defineVariable(SymbolCatalog.RStatement, this);
        }
    }
}
namespace Zenletia.VBUpgrade.soltaRix {
    /// <summary>
    /// Handler paired with SingleValueFormConstructorThree. A call with no arguments passes Form's
    /// value to FormContinueInputResult.
    /// </summary>
    [System.Serializable]
    public class SingleValueClosureThree:ClosureAtom
    {
        public            int closureid = 0;
        public Flowable InvokeSingleValueThree(Environment env, Globals globals)
        {
            // Relies on Form being visible from env. The single-element argument list ends in
            // Compound.nil, and exp is passed as null.
            return env.lookupVariable(SymbolCatalog.FormContinueInputResult).
            apply(env.lookupVariable(SymbolCatalog.Form).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        public SingleValueClosureThree(int cid, Environment env, Globals globals):base(env)
        {
            closureid = cid;
        }
        // Behaviours
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Define local variables
            Flowable result = null;
            Flowable frame = null;
            switch(this.closureid)
            {
            case 0:
                {
                    // Only a call with no arguments runs InvokeSingleValueThree.
                    bool cond_3 = args != Compound.nil;
                    if (!cond_3)
                    {
                        frame = PairFrame.nil;
                        result = InvokeSingleValueThree((env.adjoin((Frame) frame.getHead())),globals);
                    }
                    else
                    {
                        frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                }
            }
            // Same symbol fallback as the other closures; a non-symbol exp, null included, throws
            // OutOfTheLanguageException.
            do
            {

                // Define local variables
                bool cond_4 = frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (cond_4)
                {
                    do
                    {

                        // Define local variables
                        bool cond_5 = exp == SymbolCatalog.CallxOperator;
                        if (!cond_5)
                        {
                            bool cond_6 = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                            if (!cond_6)
                            {
                                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                            }
                            else
                            {
                                result = exp;
                            }
                        }
                        else
                        {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } while (false);
                }
            } while (false);
            return result;
        }
        /// <summary>
        /// The copy keeps closureid and uses the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SingleValueClosureThree(this.closureid,env,null);
        }
    }
}
namespace Zenletia.VBUpgrade.soltaRix {
    /// <summary>
    /// One-argument matcher binding Form. Its base symbol is FormContinueInput, and it installs
    /// SingleValueClosureThree as ResTo.
    /// </summary>
    [System.Serializable]
    public class SingleValueFormConstructorThree:TypeConstructor
    {
        public static Flowable DefineSingleValueFormThree(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new SingleValueFormConstructorThree(env,globals));
        }
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {

                // Execute initializations
                env.defineMethod(SymbolCatalog.ResTo, (Flowable) new SingleValueClosureThree(0, env, globals));
            }
        }
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            // Define local variables
            Frame currentFrame = PairFrame.nil;
            do
            {

                // Define local variables
                bool cond_1 = !(exp == Compound.nil || exp.cdr != Compound.nil);
                if (cond_1)
                {
                    currentFrame = 
                    currentFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Form,exp.car))
                    ;
                    return currentFrame;
                }
            } while (false);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// As with the other constructors, building this one also defines it under RStatement in e.
        /// </summary>
        public SingleValueFormConstructorThree(Environment e, Globals g):base(SymbolCatalog.FormContinueInput)
        {
            this.env = e;
            this.globals = g;
            this.type = SymbolCatalog.RStatement;
            e.defineVariable(SymbolCatalog.RStatement, this);
        }
    }
}

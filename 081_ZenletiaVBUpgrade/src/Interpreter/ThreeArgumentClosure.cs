/*
 * Defines pairs of interpreter objects: form classes derived from TypeConstructor and closure
 * classes derived from ClosureAtom. Each form's static Register method constructs the form, whose
 * constructor binds the form under its type symbol in the environment, and then binds it again
 * under the caller's functor. A form's match checks the argument count of a compound expression
 * and returns a Frame that binds the arguments to fixed symbols such as Object, SubexpName, Value
 * or Cond, or the empty stream when the count is wrong. execbody installs two closures, ids 0 and
 * 1, as the ExpressionType and ResTo methods of an environment that is not yet initialized. For a
 * known id and an empty argument list, a closure's apply looks up a symbol in its environment and
 * applies that value; otherwise it falls back on the exp it was given.
 */
using System;
namespace Zenletia.VBUpgrade.Interpreter
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;

    /// <summary>
    /// Three-element form: the constructor passes VbSetImplicitField to the base and sets type to
    /// RescueVbStatement, and match accepts only expressions of exactly three elements.
    /// </summary>
    [Serializable()]
    public class ThreeArgumentForm : TypeConstructor
    {

        /// <summary>
        /// Constructing the form already binds RescueVbStatement in env to it, so after this call
        /// the same instance is bound twice: first under the type symbol, then under functor, whose
        /// defineVariable result is returned.
        /// </summary>
        public static Flowable RegisterThreeArgumentForm(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new ThreeArgumentForm(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            // Methods are installed only while env reports itself uninitialized, so a call on an
            // initialized environment leaves any existing ExpressionType and ResTo bindings as
            // they are. Id 0 goes under ExpressionType and id 1 under ResTo.
            if ( ! env.IsInitialized() )
            {
                env.defineMethod(LispSymbols.ExpressionType, 
				new TwoArgClosure(0, env, globals));
                env.defineMethod(LispSymbols.ResTo, 
				new TwoArgClosure(1, env, globals));
            }
        }

        /// <summary>
        /// Binds the elements by position: for (a b c) the frame holds Object=a, SubexpName=b and
        /// Value=c. Each addBinding result is reassigned to frame, so every step builds on the
        /// previous one. Any other length, including the empty list, yields KStream.theEmptyStream,
        /// which callers receive instead of a Frame.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ( exp.Length() == 3)
            {
                frame = frame.addBinding(new Binding(LispSymbols.Object, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(LispSymbols.SubexpName, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(LispSymbols.Value, exp.car));
                exp = exp.cdr;
                return frame;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// env, globals and type are set first, then RescueVbStatement in e is bound to this
        /// instance, so the form can be reached under that name as soon as it is constructed.
        /// </summary>
        public ThreeArgumentForm(Environment e, Globals g)
            : base(LispSymbols.VbSetImplicitField)
        {
            env = e;
            globals = g;
            type = LispSymbols.RescueVbStatement;
            e.defineVariable(LispSymbols.RescueVbStatement, this);
        }
    }
    /// <summary>
    /// Closure whose id selects the action: id 1 calls ApplyWithArguments and id 0 calls
    /// ApplyWithoutArguments, each only when apply receives an empty argument list.
    /// </summary>
    [Serializable()]
    public class ThreeArgumentClosure : ClosureAtom
    {

        /// <summary>
        /// Runs only when apply got an empty args list. It reads Object and SubexpName from env
        /// (the names that ThreeArgumentForm.match and TwoArgumentForm.match bind), builds the
        /// two-element list (Object SubexpName) by crossCons onto Compound.nil, and applies the
        /// value bound to VbGetImplicitFieldArrow to it with a null exp.
        /// </summary>
        public Flowable ApplyWithArguments(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbols.VbGetImplicitFieldArrow).apply(env.lookupVariable(LispSymbols.Object).crossCons(env.lookupVariable(LispSymbols.SubexpName).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Applies the value bound to Variant to an empty list with a null exp, so the result
        /// depends only on what Variant is bound to in env.
        /// </summary>
        public Flowable ApplyWithoutArguments(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbols.Variant).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Selects the branch taken in apply; set once by the constructor and carried into copies
        /// by getcopy.
        /// </summary>
        public int closureid = 0;

        public ThreeArgumentClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// An empty args list runs the helper for closureid in env extended by a frame. A non-empty
        /// list sets localenv to the empty stream and skips the helper, so the fallback below
        /// decides the result. An id other than 0 or 1 matches no case, leaves localenv and retval
        /// null, and the method returns null.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable localenv = null;
            switch(closureid)
            {
                case 1:
                    if ( args == Compound.nil)
                    {
                        localenv = PairFrame.nil;
                        // The adjoined frame is the head of PairFrame.nil cast to Frame, so the
                        // helper's lookups run against the adjoined environment instead of env
                        // itself.
                        retval = ApplyWithArguments(env.adjoin((Frame)localenv.getHead()), globals);
                    }
                    else
                    {
                        localenv = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if ( args == Compound.nil)
                    {
                        localenv = PairFrame.nil;
                        retval = ApplyWithoutArguments(env.adjoin((Frame)localenv.getHead()), globals);
                    }
                    else
                    {
                        localenv = KStream.theEmptyStream;
                    }
                    break;
            }
            // Fallback when the arguments were rejected: if exp is Callxoperator, the result is
            // the empty stream; any other SymbolAtom is returned unchanged; every other value,
            // including a null exp, throws OutOfTheLanguageException.
            if ( localenv == KStream.theEmptyStream)
            {
                if ( exp ==  LispSymbols.Callxoperator)
                {
                    retval = KStream.theEmptyStream;
                }
                else if ( exp is SymbolAtom)
                {
                    retval = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }

            }
            return retval;
        }

        /// <summary>
        /// The copy keeps closureid but is bound to the given env; globals is passed as null, which
        /// the constructor never stores.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ThreeArgumentClosure(this.closureid, env, null);
        }
    }
    /// <summary>
    /// Two-element counterpart of ThreeArgumentForm, registered under VbGetImplicitField with type
    /// RescueVbExpression; its execbody installs ThreeArgumentClosure instances.
    /// </summary>
    [Serializable()]
    public class TwoArgumentForm : TypeConstructor
    {

        public static Flowable RegisterTwoArgumentForm(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new TwoArgumentForm(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            // Because id 1 becomes ResTo, ResTo applies VbGetImplicitFieldArrow to (Object
            // SubexpName), while ExpressionType (id 0) applies Variant to an empty list.
            if ( ! env.IsInitialized() )
            {
                env.defineMethod(LispSymbols.ExpressionType, 
				new ThreeArgumentClosure(0, env, globals));
                env.defineMethod(LispSymbols.ResTo, 
				new ThreeArgumentClosure(1, env, globals));
            }
        }

        /// <summary>
        /// For (a b) the frame holds Object=a and SubexpName=b; an empty list, (a) or (a b c) all
        /// return the empty stream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ( exp.Length() == 2)
            {
                frame = frame.addBinding(new Binding(LispSymbols.Object, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(LispSymbols.SubexpName, exp.car));
                exp = exp.cdr;
                return frame;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds RescueVbExpression in e to this instance; EmptyArgumentForm, SingleArgumentForm
        /// and SingleArgumentAliasForm bind the same name in their constructors.
        /// </summary>
        public TwoArgumentForm(Environment e, Globals g)
            : base(LispSymbols.VbGetImplicitField)
        {
            env = e;
            globals = g;
            type = LispSymbols.RescueVbExpression;
            e.defineVariable(LispSymbols.RescueVbExpression, this);
        }
    }
    /// <summary>
    /// Id 1 applies the value bound to InfinitArrow, id 0 applies Variant; the dispatch and the
    /// fallback in apply follow ThreeArgumentClosure.apply.
    /// </summary>
    [Serializable()]
    public class TwoArgumentClosure : ClosureAtom
    {

        public Flowable CallWithArguments(Environment env, Globals globals)
        {
            // Passes an empty list whatever env holds; only the lookup of InfinitArrow depends on
            // the environment.
            return env.lookupVariable(LispSymbols.InfinitArrow).apply(Compound.nil, null, globals);
        }

        public Flowable CallWithoutArguments(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbols.Variant).apply(Compound.nil, null, globals);
        }

        public int closureid = 0;

        public TwoArgumentClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable localenv = null;
            switch(closureid)
            {
                case 1:
                    if ( args == Compound.nil)
                    {
                        localenv = PairFrame.nil;
                        retval = CallWithArguments(env.adjoin((Frame)localenv.getHead()), globals);
                    }
                    else
                    {
                        localenv = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if ( args == Compound.nil)
                    {
                        localenv = PairFrame.nil;
                        retval = CallWithoutArguments(env.adjoin((Frame)localenv.getHead()), globals);
                    }
                    else
                    {
                        localenv = KStream.theEmptyStream;
                    }
                    break;
            }
            // A non-empty args list ends here: Callxoperator gives the empty stream, other symbols
            // come back as they are, and anything else throws.
            if ( localenv == KStream.theEmptyStream)
            {
                if ( exp ==  LispSymbols.Callxoperator)
                {
                    retval = KStream.theEmptyStream;
                }
                else if ( exp is SymbolAtom)
                {
                    retval = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }

            }
            return retval;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // Rebinds the copy to env with the same id, so it performs the same action against a
            // different environment.
            return new TwoArgumentClosure(this.closureid, env, null);
        }
    }
    /// <summary>
    /// Zero-argument form registered under Infinit; its ResTo method is a TwoArgumentClosure with
    /// id 1, which applies InfinitArrow.
    /// </summary>
    [Serializable()]
    public class EmptyArgumentForm : TypeConstructor
    {

        public static Flowable RegisterEmptyArgumentForm(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new EmptyArgumentForm(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            if ( ! env.IsInitialized() )
            {
                env.defineMethod(LispSymbols.ExpressionType, 
				new TwoArgumentClosure(0, env, globals));
                env.defineMethod(LispSymbols.ResTo, 
				new TwoArgumentClosure(1, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Only the empty list matches, giving a frame with no bindings; (a) or any longer list
            // returns the empty stream.
            if ( exp == Compound.nil)
            {
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public EmptyArgumentForm(Environment e, Globals g)
            : base(LispSymbols.Infinit)
        {
            env = e;
            globals = g;
            type = LispSymbols.RescueVbExpression;
            e.defineVariable(LispSymbols.RescueVbExpression, this);
        }
    }
    /// <summary>
    /// Id 1 applies DoUntilArrow to the one-element list (Cond), taking Cond from env, which is the
    /// name SingleArgumentForm.match binds; id 0 applies Variant.
    /// </summary>
    [Serializable()]
    public class SingleArgumentClosure : ClosureAtom
    {

        public Flowable CallWithArgument(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbols.DoUntilArrow).apply(env.lookupVariable(LispSymbols.Cond).crossCons(Compound.nil), null, globals);
        }

        public Flowable CallWithoutArgument(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbols.Variant).apply(Compound.nil, null, globals);
        }

        public int closureid = 0;

        public SingleArgumentClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable localenv = null;
            // Same dispatch as the other closures: a helper runs only for an empty args list and a
            // known id.
            switch(closureid)
            {
                case 1:
                    if ( args == Compound.nil)
                    {
                        localenv = PairFrame.nil;
                        retval = CallWithArgument(env.adjoin((Frame)localenv.getHead()), globals);
                    }
                    else
                    {
                        localenv = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if ( args == Compound.nil)
                    {
                        localenv = PairFrame.nil;
                        retval = CallWithoutArgument(env.adjoin((Frame)localenv.getHead()), globals);
                    }
                    else
                    {
                        localenv = KStream.theEmptyStream;
                    }
                    break;
            }
            if ( localenv == KStream.theEmptyStream)
            {
                if ( exp ==  LispSymbols.Callxoperator)
                {
                    retval = KStream.theEmptyStream;
                }
                else if ( exp is SymbolAtom)
                {
                    retval = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }

            }
            return retval;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // Copies keep closureid, so a copied id-1 closure still applies DoUntilArrow.
            return new SingleArgumentClosure(this.closureid, env, null);
        }
    }
    /// <summary>
    /// One-argument form registered under DoUntil, whose ExpressionType and ResTo methods are
    /// SingleArgumentClosure instances.
    /// </summary>
    [Serializable()]
    public class SingleArgumentForm : TypeConstructor
    {

        public static Flowable RegisterSingleArgumentForm(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new SingleArgumentForm(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            if ( ! env.IsInitialized() )
            {
                env.defineMethod(LispSymbols.ExpressionType, 
				new SingleArgumentClosure(0, env, globals));
                env.defineMethod(LispSymbols.ResTo, 
				new SingleArgumentClosure(1, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Exactly one element is required: exp must be non-nil and its tail nil. For (x) the
            // frame binds Cond=x; () and (x y) both return the empty stream.
            if ( exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(LispSymbols.Cond, exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public SingleArgumentForm(Environment e, Globals g)
            : base(LispSymbols.DoUntil)
        {
            env = e;
            globals = g;
            type = LispSymbols.RescueVbExpression;
            e.defineVariable(LispSymbols.RescueVbExpression, this);
        }
    }
    /// <summary>
    /// Works like SingleArgumentClosure, except that id 1 applies DoWhileArrow instead of
    /// DoUntilArrow.
    /// </summary>
    [Serializable()]
    public class SingleArgumentDispatchClosure : ClosureAtom
    {

        public Flowable DispatchWithArgument(Environment env, Globals globals)
        {
            // Builds (Cond) from the Cond binding visible in env and applies DoWhileArrow to it
            // with a null exp.
            return env.lookupVariable(LispSymbols.DoWhileArrow).apply(env.lookupVariable(LispSymbols.Cond).crossCons(Compound.nil), null, globals);
        }

        public Flowable DispatchWithoutArgument(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbols.Variant).apply(Compound.nil, null, globals);
        }

        public int closureid = 0;

        public SingleArgumentDispatchClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable localenv = null;
            // Id 1 dispatches to DoWhileArrow and id 0 to Variant, both only when args is the
            // empty list.
            switch(closureid)
            {
                case 1:
                    if ( args == Compound.nil)
                    {
                        localenv = PairFrame.nil;
                        retval = DispatchWithArgument(env.adjoin((Frame)localenv.getHead()), globals);
                    }
                    else
                    {
                        localenv = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if ( args == Compound.nil)
                    {
                        localenv = PairFrame.nil;
                        retval = DispatchWithoutArgument(env.adjoin((Frame)localenv.getHead()), globals);
                    }
                    else
                    {
                        localenv = KStream.theEmptyStream;
                    }
                    break;
            }
            if ( localenv == KStream.theEmptyStream)
            {
                if ( exp ==  LispSymbols.Callxoperator)
                {
                    retval = KStream.theEmptyStream;
                }
                else if ( exp is SymbolAtom)
                {
                    retval = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }

            }
            return retval;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            return new SingleArgumentDispatchClosure(this.closureid, env, null);
        }
    }
    /// <summary>
    /// Same one-argument matching as SingleArgumentForm, but registered under DoWhile and wired to
    /// SingleArgumentDispatchClosure.
    /// </summary>
    [Serializable()]
    public class SingleArgumentAliasForm : TypeConstructor
    {

        public static Flowable RegisterSingleArgumentAliasForm(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new SingleArgumentAliasForm(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            if ( ! env.IsInitialized() )
            {
                env.defineMethod(LispSymbols.ExpressionType, 
				new SingleArgumentDispatchClosure(0, env, globals));
                env.defineMethod(LispSymbols.ResTo, 
				new SingleArgumentDispatchClosure(1, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // For (x) the frame binds Cond=x, the name DispatchWithArgument later reads back from
            // the environment.
            if ( exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(LispSymbols.Cond, exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public SingleArgumentAliasForm(Environment e, Globals g)
            : base(LispSymbols.DoWhile)
        {
            // Like the other expression forms, binds RescueVbExpression in e to this instance
            // before a Register call binds the functor.
            env = e;
            globals = g;
            type = LispSymbols.RescueVbExpression;
            e.defineVariable(LispSymbols.RescueVbExpression, this);
        }
    }
    /// <summary>
    /// Closure with a single action: only id 0 runs CallNullary.
    /// </summary>
    [Serializable()]
    public class NullaryClosure : ClosureAtom
    {

        public Flowable CallNullary(Environment env, Globals globals)
        {
            // Reads SymbolX from env, wraps it in the one-element list (SymbolX), and applies the
            // value bound to BangWithArrow with a null exp.
            return env.lookupVariable(LispSymbols.BangWithArrow).apply(env.lookupVariable(LispSymbols.SymbolX).crossCons(Compound.nil), null, globals);
        }

        public int closureid = 0;

        public NullaryClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable localenv = null;
            // With any id other than 0, localenv stays null, so neither the helper nor the
            // fallback runs and apply returns null whatever args holds.
            switch(closureid)
            {
                case 0:
                    if ( args == Compound.nil)
                    {
                        localenv = PairFrame.nil;
                        retval = CallNullary(env.adjoin((Frame)localenv.getHead()), globals);
                    }
                    else
                    {
                        localenv = KStream.theEmptyStream;
                    }
                    break;
            }
            if ( localenv == KStream.theEmptyStream)
            {
                // For id 0 with a non-empty args list the usual fallback applies: Callxoperator
                // gives the empty stream, another SymbolAtom is returned, and anything else
                // throws.
                if ( exp ==  LispSymbols.Callxoperator)
                {
                    retval = KStream.theEmptyStream;
                }
                else if ( exp is SymbolAtom)
                {
                    retval = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }

            }
            return retval;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps the id, so a copy of an id-0 closure still runs CallNullary against
            // the new env.
            return new NullaryClosure(this.closureid, env, null);
        }
    }
}

/*
 * Defines two pattern-matching type constructors and a closure class for an s-expression runtime.
 * ControlSetupItems matches a three-element form headed by a fixed atom. It tests the second
 * element through a chain of functor checks, threading the results through stream flatmap, while
 * call dispatches each continuation by label with the remaining input carried in a state array.
 * ControlSetupTypes matches any non-empty form, binding its head and capturing the rest as a
 * segment. Both register three methods on their environment once, and ControlSetupTypesClosure
 * picks one of three behaviours by id.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.Closures27
{
    [System.Serializable]
    public class ControlSetupItems : TypeConstructor
    {
        /// <summary>
        /// Binds the functor to a fresh instance. The constructor also binds Symbols.m125194 in the
        /// same environment, so one call adds two bindings.
        /// </summary>
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, (Flowable)new ControlSetupItems(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            // Methods are defined only while the environment is not yet initialized, so running
            // the body again does not register a second set.
            if (!env.IsInitialized())
            {
                // The three methods differ only in the integer id handed to ConditionalClosure.
                env.defineMethod(Symbols.z1124479, (Flowable)new ConditionalClosure(0, env, globals));
                env.defineMethod(Symbols.m124992, (Flowable)new ConditionalClosure(1, env, globals));
                env.defineMethod(Symbols.z1124515, (Flowable)new ConditionalClosure(2, env, globals));
            }
        }

        /// <summary>
        /// Succeeds only on a form of exactly three elements whose head is equalp to
        /// FormPropertyAtoms.ImageSizeName. The second element goes through MatchItem and the third
        /// through MatchLastElement, so (head item last) can yield frames, while (head item) or
        /// (head item a b) yields the empty stream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((object)exp == (object)Compound.nil || !exp.car.equalp((Sexp)FormPropertyAtoms.ImageSizeName))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            Flowable matches = MatchItem(exp.car, frame, env, globals);
            object[] state = new object[] { exp.cdr, env, globals };
            // Label 2 routes each frame produced for the second element to MatchLastElement,
            // together with the still-unmatched tail saved in state.
            return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, state));
        }

        /// <summary>
        /// Takes the tail left after the item and requires exactly one element in it, binding that
        /// element to Symbols.z1124511 in the incoming frame. A frame is returned directly as the
        /// single result, and the empty stream signals no match.
        /// </summary>
        public Flowable MatchLastElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.z1124511, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Runs the functor check first, then uses label 1 to add a binding of the whole, unchanged
        /// item to every frame that survives. state keeps the original exp because MatchItemFunctor
        /// only reassigns its own parameter.
        /// </summary>
        public Flowable MatchItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable matches = MatchItemFunctor(exp, cframe, env, globals);
            object[] state = new object[] { exp, env, globals };
            return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, state));
        }

        public Flowable BindItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.z1124983, (Flowable)exp));
            return cframe;
        }

        public Flowable MatchItemFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result from the check is treated as a compound whose cdr holds the item's
            // arguments.
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.m124564)) != null)
            {
                return MatchItemArguments(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs at least one argument. The first must pass MatchInnerFunctor, and label 0 then
        /// sends the rest to MatchPair, so a matching item has the shape (functor (inner x) a b).
        /// </summary>
        public Flowable MatchItemArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil)
            {
                Flowable matches = MatchInnerFunctor(exp.car, cframe, env, globals);
                object[] state = new object[] { exp.cdr, env, globals };
                return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, state));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly two remaining elements and binds them in order to Symbols.z1124979 and
        /// Symbols.m124980. Any other length fails with the empty stream.
        /// </summary>
        public Flowable MatchPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Symbols.z1124979, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.m124980, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchInnerFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.m124544)) != null)
            {
                return MatchSingleArgument(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts a list of exactly one element, so the inner form must carry a single argument,
        /// which is bound to Symbols.m124494.
        /// </summary>
        public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.m124494, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation entry for flatmap. arg is the frame produced by the previous step, and
        /// state holds {remaining expression, env, globals} in that order. A label other than 0, 1
        /// or 2 returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 2:
                    result = MatchLastElement((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    result = BindItem((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 0:
                    result = MatchPair((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Sets the constructor's env, globals and type, then binds Symbols.m125194 to this
        /// instance.
        /// </summary>
        public ControlSetupItems(Environment e, Globals g) : base(Symbols.z1124443)
        {
            env = e;
            globals = g;
            type = Symbols.m125194;
            e.defineVariable(Symbols.m125194, (Flowable)this);
        }
    }

    [System.Serializable]
    public class ControlSetupTypesClosure : ClosureAtom
    {
        /// <summary>
        /// Looks up Symbols.m124486 in the given environment and applies it to an empty argument
        /// list, passing null as the fallback expression.
        /// </summary>
        public Flowable ApplyNext(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.m124486).apply((Compound)Compound.nil, (Flowable)null, globals);
        }

        /// <summary>
        /// Starts from an empty frame and binds exactly two arguments to Symbols.m124494 and
        /// Symbols.m124524. Any other length yields the empty stream.
        /// </summary>
        public Flowable MatchPair(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Binding(Symbols.m124494, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(Symbols.m124524, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Reads Symbols.z1124833 from the environment that apply extends with the matched pair
        /// frame.
        /// </summary>
        public Flowable LookupValue(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.z1124833);
        }

        public Flowable EmptyValue(Environment env, Globals globals)
        {
            return FormPropertyAtoms.EmptyString;
        }

        /// <summary>
        /// Selects which of the three behaviours apply runs. Set once by the constructor and copied
        /// by getcopy.
        /// </summary>
        public int closureid = 0;

        public ControlSetupTypesClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Id 2 and id 0 accept only an empty argument list, and id 1 accepts exactly two
        /// arguments. An unknown id leaves both bindings and result null, so null is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable bindings = null;
            switch (closureid)
            {
                case 2:
                    if ((object)args == (object)Compound.nil)
                    {
                        bindings = PairFrame.nil;
                        // getHead on the empty frame gives the frame adjoined to env, so ApplyNext
                        // runs in an extended scope with no new bindings.
                        result = ApplyNext(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    }
                    else
                    {
                        bindings = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    bindings = MatchPair(args, env, globals);
                    if ((object)bindings != (object)KStream.theEmptyStream)
                    {
                        result = LookupValue(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    }
                    break;
                case 0:
                    if ((object)args == (object)Compound.nil)
                    {
                        bindings = PairFrame.nil;
                        result = EmptyValue(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    }
                    else
                    {
                        bindings = KStream.theEmptyStream;
                    }
                    break;
            }
            // No match was found. If exp is Symbols.z1124441 the result is the empty stream, any
            // other SymbolAtom is returned as the result itself, and any other value throws
            // OutOfTheLanguageException.
            if ((object)bindings == (object)KStream.theEmptyStream)
            {
                if ((object)exp == (object)Symbols.z1124441)
                {
                    result = KStream.theEmptyStream;
                }
                else if ((object)exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// The copy keeps closureid and takes the new environment. globals is passed as null, which
        /// the constructor ignores.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ControlSetupTypesClosure(closureid, env, null);
        }
    }

    [System.Serializable]
    public class ControlSetupTypes : TypeConstructor
    {
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, (Flowable)new ControlSetupTypes(env, globals));
        }

        /// <summary>
        /// Registers closure ids 0, 1 and 2 under three method symbols, once per environment.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(Symbols.z1124479, (Flowable)new ControlSetupTypesClosure(0, env, globals));
                env.defineMethod(Symbols.z1124515, (Flowable)new ControlSetupTypesClosure(1, env, globals));
                env.defineMethod(Symbols.z1124483, (Flowable)new ControlSetupTypesClosure(2, env, globals));
            }
        }

        /// <summary>
        /// Fails only on an empty form. Otherwise it binds the head to Symbols.z1124447 and the
        /// remaining elements to one segment. For (h a b), the head is h and the segment covers (a
        /// b); for (h), the segment is empty.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(Symbols.z1124447, (Flowable)exp.car));
            exp = exp.cdr;
            return BindSegment(exp, exp, frame, env, globals);
        }

        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Wraps the whole tail in a SegmentAtom ending at nil and binds it to Symbols.m124900,
            // so every tail length matches.
            return cframe.addBinding(new Binding(Symbols.m124900, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        /// <summary>
        /// Uses the same type symbol as ControlSetupItems and rebinds Symbols.m125194 to this
        /// instance.
        /// </summary>
        public ControlSetupTypes(Environment e, Globals g) : base(Symbols.z1124967)
        {
            env = e;
            globals = g;
            type = Symbols.m125194;
            e.defineVariable(Symbols.m125194, (Flowable)this);
        }
    }
}

using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.Kablok.Runtime.matcher
{
    /// <summary>Checks on the shape of an expression before a matcher takes it apart.</summary>
    public static class WfeHelper
    {
        /// <summary>exp when it is a form headed by functor, else null.</summary>
        public static Compound wfeFunctorCheckExpression(Sexp exp, Sexp functor)
        {
            if (exp is TypedExpression)
                exp = exp.getExpression();
            if (exp is Compound && exp != Compound.nil && Equality.equalp(((Compound)exp).car, functor))
                return (Compound)exp;
            return null;
        }

        /// <summary>exp when it is a form (a non-empty list), else null.</summary>
        public static Compound wfeCheckExpression(Sexp exp)
        {
            if (exp is TypedExpression)
                exp = exp.getExpression();
            if (exp is Compound && exp != Compound.nil)
                return (Compound)exp;
            return null;
        }
    }

    public static class MUtils
    {
        /// <summary>env extended with the pattern's variables bound to args: a symbol takes the whole list.</summary>
        public static Environment mmpat(SymbolAtom pattern, Compound args, Environment env)
        {
            return env.adjoin(PairFrame.nil.addBinding(new Binding(pattern, args)));
        }

        public static Environment mmpat(Sexp pattern, Compound args, Environment env)
        {
            if (pattern is SymbolAtom)
                return mmpat((SymbolAtom)pattern, args, env);
            Frame f = PairFrame.nil;
            Compound p = pattern as Compound ?? Compound.nil;
            for (; p != Compound.nil; p = p.cdr)
            {
                if (p.car == Interpreter.Rest && p.cdr != Compound.nil)
                {
                    f = f.addBinding(new Binding((SymbolAtom)p.cdr.car, args));
                    args = Compound.nil;
                    break;
                }
                if (args == Compound.nil)
                    throw new UnknownErrorException("Too few arguments for pattern " + pattern);
                f = f.addBinding(new Binding((SymbolAtom)p.car, args.car));
                args = args.cdr;
            }
            if (args != Compound.nil)
                throw new UnknownErrorException("Too many arguments for pattern " + pattern);
            return env.adjoin(f);
        }

        public static Environment mmpat(Sexp pattern, Sexp args, Environment env)
        {
            return mmpat(pattern, args.segmentValue(), env);
        }

        /// <summary>The method name of the object obj: a procedure that runs in the object's environment.</summary>
        public static Flowable the_sexecuting(SymbolAtom name, Flowable obj)
        {
            Sexp o = obj == null ? null : obj.getHead();
            if (o is ObjectAtom)
                return ((ObjectAtom)o).objectEnv.lookupVariable(name);
            if (o is NativeTypedExpression && ((NativeTypedExpression)o).getNativeInstance() is Environment)
                return ((Environment)((NativeTypedExpression)o).getNativeInstance()).lookupVariable(name);
            throw new UnknownErrorException("Not an object: " + o + " (method " + name + ")");
        }

        public static Flowable the_sexecuting(Flowable name, object obj)
        {
            return name is SymbolAtom ? the_sexecuting((SymbolAtom)name, (Flowable)obj) : the_sexecuting(name, (Flowable)obj);
        }

        public static Flowable the_sexecuting(Flowable name, Flowable obj)
        {
            return the_sexecuting((SymbolAtom)name.getHead(), obj);
        }

        /// <summary>The form's head names the method; the rest of the form is not used.</summary>
        public static Flowable theexecuting(Compound form, Flowable obj)
        {
            return the_sexecuting((SymbolAtom)form.car, obj);
        }
    }

    public static class AMHelper
    {
        /// <summary>
        /// Whether exp has the type named type: a property tests it with smatch, an object made by a
        /// type constructor carries its type, and a procedure is used as a predicate.
        /// </summary>
        public static bool isType(SymbolAtom type, Sexp exp, Environment env, Globals globals)
        {
            if (exp is ObjectAtom && (((ObjectAtom)exp).type == type || ((ObjectAtom)exp).className == type))
                return true;
            Binding b = env.find(type);
            if (b == null)
                throw new UnknownErrorException("Unknown type: " + type);
            Sexp t = b.value.getHead();
            if (t is Property)
                return ((Property)t).smatch(exp, env, globals) != KStream.theEmptyStream;
            if (t is TypeConstructor)
                return false;
            return t.apply(new Compound(exp, Compound.nil), null, globals).getHead() != Globals.FALSE;
        }

        public static bool isType(Sexp type, object exp, Environment env, Globals globals)
        {
            return isType((SymbolAtom)type, (Sexp)exp, env, globals);
        }

        public static bool isType(Flowable type, object exp, Environment env, Globals globals)
        {
            return isType((SymbolAtom)type, (Sexp)exp, env, globals);
        }
    }

    /// <summary>A "the" form inside a Scheme-style pattern: the part must be the value of a slot of an object.</summary>
    public static class SchTheMHelper
    {
        /// <summary>
        /// The frames in which pattern fits the value reached from obj through the first n names of
        /// slotPath, each a slot of the object before it: cframe when the value (or one of its
        /// solutions) equals pattern, the empty stream when it does not or a slot is missing.
        /// </summary>
        public static Flowable matchingSchThe(Compound slotPath, int n, Flowable obj, Sexp pattern, Frame cframe, Environment env)
        {
            Flowable value = obj;
            for (Compound p = slotPath; n > 0 && p != Compound.nil && value != null; p = p.cdr, n--)
                value = slot(value.getHead(), (SymbolAtom)p.car);
            for (Flowable s = value; s != null && s != KStream.theEmptyStream; s = s.tail())
                if (s.getHead() != null && Equality.equalp(pattern.getExpression(), s.getHead().getExpression()))
                    return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>The slot name of o (an object, a typed expression or a frame), or null.</summary>
        private static Flowable slot(Sexp o, SymbolAtom name)
        {
            Binding b = null;
            if (o is ObjectAtom)
                b = ((ObjectAtom)o).objectEnv.find(name);
            else if (o is NativeTypedExpression && ((NativeTypedExpression)o).getNativeInstance() is Environment)
                b = ((Environment)((NativeTypedExpression)o).getNativeInstance()).find(name);
            else if (o is TypedExpression)
                b = ((TypedExpression)o).getSlots().getBinding(name);
            else if (o is Frame)
                b = ((Frame)o).getBinding(name);
            return b == null ? null : b.value;
        }
    }

    /// <summary>One step of a Scheme-style pattern: match gives the frames in which exp fits.</summary>
    [Serializable]
    public class SchMatcherFunc : DelayedCallInterface
    {
        public SchMatcherFunc() { }

        public virtual Flowable match(Sexp exp, Frame f, Environment env, Globals globals)
        {
            return KStream.theEmptyStream;
        }

        public virtual Flowable call(int label, object[] state, Sexp arg)
        {
            throw new UnknownErrorException("Matcher " + GetType().FullName + " has no continuation " + label);
        }
    }

    [Serializable]
    public class SchMatcherFuncList
    {
        public readonly SchMatcherFunc head;
        public readonly SchMatcherFuncList tail;

        public SchMatcherFuncList(SchMatcherFunc head, SchMatcherFuncList tail = null)
        {
            this.head = head;
            this.tail = tail;
        }
    }

    /// <summary>Matches exp against each matcher of the list as alternatives, in order.</summary>
    [Serializable]
    public class MatchSchArgs
    {
        public MatchSchArgs() { }

        public Flowable apply(SchMatcherFuncList fs, Sexp exp, Frame f, Environment env, Globals globals)
        {
            if (fs == null)
                return KStream.theEmptyStream;
            Flowable first = fs.head.match(exp, f, env, globals) ?? KStream.theEmptyStream;
            if (fs.tail == null)
                return first;
            return StreamUtils.append(first, () => apply(fs.tail, exp, f, env, globals));
        }
    }

    /// <summary>Passes each frame a Scheme matcher produced on to the next stage unchanged.</summary>
    [Serializable]
    public class SchMatcherInternalFunction : InternalFunction
    {
        private readonly SymbolAtom symbol;
        private readonly SchMatcherFuncList fs;
        private readonly Sexp exp;
        private readonly Environment env;

        public SchMatcherInternalFunction(SymbolAtom s, SchMatcherFuncList fs, Sexp exp, Environment env)
        {
            this.symbol = s;
            this.fs = fs;
            this.exp = exp;
            this.env = env;
        }

        public override Flowable apply(Sexp arg)
        {
            return arg;
        }
    }
}
